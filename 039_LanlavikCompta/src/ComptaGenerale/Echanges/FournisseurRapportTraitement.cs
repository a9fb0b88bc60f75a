using System;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Fournisseur des rapports de traitement côté poste client : les rapports sont lus par le service des rapports de traitement.
    /// </summary>
    public class FournisseurRapportTraitement : IFournisseurRapportTraitement
    {
        /// <summary>
        /// Charger un rapport de traitement par rapport à son identifiant fonctionnel
        /// </summary>
        /// <param name="idFonctionnel">identifiant fonctionnel</param>
        /// <param name="typeRapportTraitement">type du rapport à charger</param>
        /// <returns>rapport</returns>
        public BusinessResult<TreatmentReport> ChargerRapportTraitementParIdFonctionnel(Guid idFonctionnel, EnumTreatmentType typeRapportTraitement)
        {
            return ServiceProviderHelper<IRapportTraitementsService>.Instance.ChargerRapportTraitementParIdFonctionnel(idFonctionnel, typeRapportTraitement);
        }
    }
}
