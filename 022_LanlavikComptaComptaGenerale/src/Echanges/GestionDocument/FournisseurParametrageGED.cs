using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Echanges.PublicationFichier;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument
{
    /// <summary>
    /// Fournisseur du paramétrage de la GED sur le poste client : le paramétrage de la base commune du
    /// dossier courant (fichier parged.xml) et les emplacements des documents donnés par l'application native.
    /// </summary>
    public class FournisseurParametrageGED : IFournisseurParametrageGED
    {
        /// <summary>
        /// Obtenir les paramètres pour une publication dans la Ged
        /// </summary>
        /// <returns>Paramètres de la GED</returns>
        public BusinessResult<ParametrageGed> ObtenirParametrageGed()
        {
            string nomBaseLogique = ClientContext.Current.DataBaseName;
            if (string.IsNullOrEmpty(nomBaseLogique))
            {
                var resultat = new BusinessResult<ParametrageGed> { Value = new ParametrageGed() };
                resultat.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Echanges.GestionDocument.Erreurs.BaseDossierNonRenseignee");
                return resultat;
            }

            ModeFonctionnementApplication mode = ApplicationHelper.ModeFonctionnement;
            return ParametrageGedRules.ObtenirParametrageGed(nomBaseLogique, mode == ModeFonctionnementApplication.Individuel, mode == ModeFonctionnementApplication.GC);
        }

        /// <summary>
        /// Obtenir le document Iri la publication dans la Ged
        /// </summary>
        /// <returns>Document Iri</returns>
        public BusinessResult<ParamDocumentGed> ObtenirParamDocumentGed()
        {
            using (var service = new CommonGedInteropServiceSender())
            {
                return service.ObtenirEmplacementDocumentsGed();
            }
        }
    }
}
