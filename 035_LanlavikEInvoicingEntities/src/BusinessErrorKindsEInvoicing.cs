using Lanlavik.Data;
using Lanlavik.Progiciel.Data;

namespace Lanlavik.EInvoicing.Entities
{
    /// <inheritdoc />
    public class BusinessErrorKindsEInvoicing : BusinessErrorKinds
    {
        /// <summary>Default realization</summary>
        public BusinessErrorKindsEInvoicing() : base() { }

        /// <inheritdoc />
        private readonly static int _EinvoicingAPI = BusinessErrorKinds.GetNewBaseId(ApplicationsBusinessErrorKinds.CFGIPBase, 4000, 50);

        /// <inheritdoc />
        private readonly static int _EinvoicingControles = BusinessErrorKinds.GetNewBaseId(ApplicationsBusinessErrorKinds.CFGIPBase, 4050, 10);

        //API Technique
        /// <inheritdoc />
        public readonly static int ErreurAPITechniqueBadRequest = BusinessErrorKinds.GetNewId(_EinvoicingAPI, 1);

        /// <inheritdoc />
        public readonly static int ErreurApiTechniqueUnauthorized = BusinessErrorKinds.GetNewId(_EinvoicingAPI, 2);

        /// <inheritdoc />
        public readonly static int ErreurApiTechniqueNotFound = BusinessErrorKinds.GetNewId(_EinvoicingAPI, 3);

        /// <inheritdoc />
        public readonly static int ErreurAPITechniqueInternalServerError = BusinessErrorKinds.GetNewId(_EinvoicingAPI, 4);

        /// <inheritdoc />
        public readonly static int ErreurAPITechniqueAutre = BusinessErrorKinds.GetNewId(_EinvoicingAPI, 5);

        /// <inheritdoc />
        public readonly static int ErreurAPIEntitesMultiples = BusinessErrorKinds.GetNewId(_EinvoicingAPI, 6);

        /// <inheritdoc />
        public readonly static int IdentifiantClientNonRecupere = BusinessErrorKinds.GetNewId(_EinvoicingAPI, 7);

        //RM12950 C#_Etendre_la_gestion_des_erreurs_retournées_par_l'API
        /// <inheritdoc />
        public readonly static int ErreurAPITechniqueBadRequestChorusProEmailNonRenseigne = BusinessErrorKinds.GetNewId(_EinvoicingAPI, 8);

        /// <inheritdoc />
        public readonly static int ErreurAPITechniqueBadRequestChorusProInvalideEmail = BusinessErrorKinds.GetNewId(_EinvoicingAPI, 9);

        /// <inheritdoc />
        public readonly static int ErreurAPITechniqueBadRequestChorusProMotPasseNonRenseigne = BusinessErrorKinds.GetNewId(_EinvoicingAPI, 10);

        /// <inheritdoc />
        public readonly static int ErreurApiTechniqueNotFoundSubscriptionId = BusinessErrorKinds.GetNewId(_EinvoicingAPI, 11);

        /// <inheritdoc />
        public readonly static int ErreurAPITechniqueBadRequestResellerAlreadyExist = BusinessErrorKinds.GetNewId(_EinvoicingAPI, 12);

        /// <inheritdoc />
        public readonly static int ErreurAPITechniqueBadRequestResellerNotFound = BusinessErrorKinds.GetNewId(_EinvoicingAPI, 13);

        //Contrôles
        /// <inheritdoc />
        public readonly static int PFDNonActive = BusinessErrorKinds.GetNewId(_EinvoicingControles, 1);

        /// <inheritdoc />
        public readonly static int AbonnementAbsent = BusinessErrorKinds.GetNewId(_EinvoicingControles, 2);

        //RM11617_C#_Erreurs_sur_les_réponses_des_API
        /// <inheritdoc />
        public readonly static int ErreurJSON = BusinessErrorKinds.GetNewId(_EinvoicingControles, 3);

        /// <inheritdoc />
        public readonly static int ValeurVide = BusinessErrorKinds.GetNewId(_EinvoicingControles, 4);
    }
}
