namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service du rapport des traitements de mise à jour instancié par les services externes : chaque opération est passée au service
    /// <see cref="IRapportTraitementsMAJService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class RapportTraitementsMAJService
    {
        /// <summary>
        /// Service du rapport des traitements de mise à jour du contexte courant.
        /// </summary>
        private static IRapportTraitementsMAJService Service
        {
            get { return ServiceProviderHelper<IRapportTraitementsMAJService>.Instance; }
        }

        /// <summary>
        /// Fichiers de traitement de mise à jour déjà enregistrés parmi ceux donnés.
        /// </summary>
        public BusinessResult<List<FichierTraitementMaj>> ChargerListeFichiersTraitementMAJParFichiers(List<FichierTraitementMaj> fichiers)
        {
            return Service.ChargerListeFichiersTraitementMAJParFichiers(fichiers);
        }

        /// <summary>
        /// Enregistre les fichiers de traitement de mise à jour passés.
        /// </summary>
        public BusinessResult EnregistrerListeFichiersTraitementMAJ(List<FichierTraitementMaj> fichiersTraitementMaj, DateTime dateTraitement, string versionIntegration)
        {
            return Service.EnregistrerListeFichiersTraitementMAJ(fichiersTraitementMaj, dateTraitement, versionIntegration);
        }
    }
}
