namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service d'import des relevés bancaires instancié par les services externes : chaque opération est passée au service
    /// <see cref="IReleveBancaireStreamingService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class ReleveBancaireStreamingService
    {
        /// <summary>
        /// Service d'import des relevés bancaires du contexte courant.
        /// </summary>
        private static IReleveBancaireStreamingService Service
        {
            get { return ServiceProviderHelper<IReleveBancaireStreamingService>.Instance; }
        }

        /// <summary>
        /// Importe le relevé bancaire.
        /// </summary>
        public RetourImportReleveBancaire ImporterReleveBancaire(ParamImportReleveBancaire paramImportReleveBancaire)
        {
            return Service.ImporterReleveBancaire(paramImportReleveBancaire);
        }
    }
}
