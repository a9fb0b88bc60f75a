using Lanlavik;
using Lanlavik.Compta.Common.Contexte;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.Common.DonneeParametrees
{
    /// <summary>
    /// Rules class for <see cref="IDonneeParametreeDPEtContexte"/>
    /// </summary>
    public static class DonneeParametreeDPEtContexteRules
    {
        /// <summary>
        /// Charge les informations propres au dossier permanent de l'entreprise
        /// </summary>
        /// <param name="chargeur">Chargeur du DP et du contexte</param>
        /// <param name="idEntreprise">Identifiant de l'entreprise</param>
        /// <returns><see cref="DPEntreprise"/> chargé par le <paramref name="chargeur"/></returns>
        [Obsolete("utilisé uniquement dans GestionCompta.Desktop pour le liseuse => devra disparatitre")]
        public static BusinessResult<DPEntreprise> ChargerDossierPermanentEntreprise(IDonneeParametreeDPEtContexte chargeur, Guid idEntreprise)
        {
            // A null chargeur throws NullReferenceException.
            return chargeur.ChargerDPEntreprise(idEntreprise);
        }

        /// <summary>
        /// Charge les informations spécifiques au métier Comptabilité (à partir des informations du dossier)
        /// </summary>
        /// <param name="chargeur">Chargeur du contexte</param>
        /// <param name="contexteEdition">Le contexte d'édition</param>
        /// <param name="idDossier">L'identifiant du dossier</param>
        /// <returns>Les données du contexte à passé pour l'exploitation des données paramétrées</returns>
        public static BusinessResult<DonneeParamCTX> ChargerContexteTravailApplicatif(IDonneeParametreeDPEtContexte chargeur, ContexteTravailEdition contexteEdition, Guid idDossier)
        {
            // The loader is always called, even when contexteEdition is null. In that case its
            // result is returned unchanged.
            var result = chargeur.ChargerContexte(idDossier, contexteEdition);

            if (result.IsSuccess && contexteEdition != null)
            {

                // A successful load with no value still gets an empty DonneeParamCTX, so the three
                // context fields can always be set.
                if (result.Value == null)
                {
                    result.Value = new DonneeParamCTX();
                }
                // The edition contexts are copied only on success. A failed result keeps the
                // loader's value untouched.
                result.Value.ContexteApplicationNonRequete = contexteEdition.ContexteApplication;
                result.Value.ContexteComptaMetierNonRequete = contexteEdition.ContexteComptaMetier;
                result.Value.ContexteEditionNonRequete = contexteEdition.ContexteEdition;
            }

            return result;
        }

    }
}
