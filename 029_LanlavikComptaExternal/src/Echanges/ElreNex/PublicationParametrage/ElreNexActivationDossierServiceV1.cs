using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Echanges.ElreNex.PublicationParametrage
{
    /// <summary>
    /// Contrat du service d'activation de dossier ElreNex
    /// </summary>
    public class ElreNexActivationDossierServiceV1 : ServiceBase, IElreNexActivationDossierServiceV1
    {
        #region IElreNexActivationDossierServiceV1 Membres

        /// <summary>
        /// Importer l'état des dossiers
        /// </summary>
        /// <param name="context">Le contexte externe.</param>
        /// <param name="importDossierParameters">Paramètres d'import du dossier</param>
        /// <returns>Les états des dossiers</returns>
        /// <remarks>return Failure : [Erreur technique] - MethodException
        /// return Failure : [Erreur fonctionnelle] - ParameterException
        /// return Success : ElreNexRetour non null
        /// </remarks>
        public SimpleBusinessResultV2<ElreNexEtatDossiersRetourV1> ImporterEtatDossiers(ExternalContextV1 context
            , ImportEtatDossierParametersV1 importDossierParameters)
        {
            // The external context must be copied to the current thread before the internal
            // service runs, since that service reads ServiceContext.Current.
            ServiceContext.Current.CopyFromExternalContext(context); 
            SimpleBusinessResultV2<ElreNexEtatDossiersRetourV1> retour = new SimpleBusinessResultV2<ElreNexEtatDossiersRetourV1>();

            //Faire l'appel
            BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage.ElreNexEtatDossiersRetour> elreNexRetour = new ElreNexActivationDossierService().ImporterEtatDossiers(
                importDossierParameters.ListeDossierAActiver
                , importDossierParameters.ListeDossierADesactiver
                , importDossierParameters.Login, importDossierParameters.Nom);
            // Errors are merged under the Erreur code; a null parameter object would throw before
            // this point.
            retour.Merge(elreNexRetour, COSimpleBusinessResultV2.Erreur);
            // Value stays null on failure, so callers must test success before reading it.
            if (elreNexRetour.IsSuccess && elreNexRetour.Value != null)
            {
                ElreNexEtatDossiersRetourV1 etatDossierRetour = ConvertirElreNexEtatDossiersRetourEnElreNexEtatDossiersRetourV1(elreNexRetour.Value);
                retour.Value = etatDossierRetour;
            }

            return retour;
        }

        /// <summary>
        /// Mettre à jour l'état des dossiers
        /// </summary>
        /// <param name="context">Le contexte externe.</param>
        /// <param name="miseAJourEtatDossierParametersV1">Paramètres pour mise à jour état du dossier</param>
        /// <returns>Les états des dossiers</returns>
        /// <remarks>return Failure : [Erreur technique] - MethodException
        /// return Failure : [Erreur fonctionnelle] - ParameterException
        /// return Success : ElreNexRetour non null
        /// </remarks>
        public SimpleBusinessResultV2<ElreNexEtatDossiersRetourV1> MettreAJourEtatDossiers(ExternalContextV1 context, MiseAJourEtatDossierParametersV1 miseAJourEtatDossierParametersV1)
        {
            // Same context setup as the import; it must come before the service call.
            ServiceContext.Current.CopyFromExternalContext(context); 
            SimpleBusinessResultV2<ElreNexEtatDossiersRetourV1> retour = new SimpleBusinessResultV2<ElreNexEtatDossiersRetourV1>();

            //Faire l'appel
            BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage.ElreNexEtatDossiersRetour> elreNexRetour = new ElreNexActivationDossierService()
                .MettreAJourEtatDossiers(miseAJourEtatDossierParametersV1.ListeDossierAActiver
                , miseAJourEtatDossierParametersV1.ListeDossierADesactiver
                , miseAJourEtatDossierParametersV1.Login, miseAJourEtatDossierParametersV1.Nom);
            retour.Merge(elreNexRetour, COSimpleBusinessResultV2.Erreur);
            if (elreNexRetour.IsSuccess && elreNexRetour.Value != null)
            {
                ElreNexEtatDossiersRetourV1 etatDossierRetour = ConvertirElreNexEtatDossiersRetourEnElreNexEtatDossiersRetourV1(elreNexRetour.Value);
                retour.Value = etatDossierRetour;
            }

            return retour;
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Convertir l'état des dossiers retour en sa V1
        /// </summary>
        /// <param name="elreNexRetour">Objet à convertir</param>
        /// <returns>Objet converti</returns>
        private static ElreNexEtatDossiersRetourV1 ConvertirElreNexEtatDossiersRetourEnElreNexEtatDossiersRetourV1(ElreNexEtatDossiersRetour elreNexRetour)
        {
            ElreNexEtatDossiersRetourV1 etatDossierRetour = new ElreNexEtatDossiersRetourV1()
            {
                RetourAppelActivationDossierElreNex = new System.Collections.Generic.List<ElreNexMAJEtatDossierRetourDtoV1>()
            };
            // A null or empty list from the service yields an empty list, never null, in the
            // returned object.
            if (!elreNexRetour.RetourAppelActivationDossierElreNex.IsNullOrEmpty())
            {
                foreach (ElreNexMAJEtatDossierRetourDto ligne in elreNexRetour.RetourAppelActivationDossierElreNex)
                {
                    // Only Code, DossierId and Message are carried over to the V1 line.
                    etatDossierRetour.RetourAppelActivationDossierElreNex.Add(
                        new ElreNexMAJEtatDossierRetourDtoV1()
                        {
                            Code = ligne.Code
                            , DossierId = ligne.DossierId
                            , Message = ligne.Message
                        });
                }
            }
            return etatDossierRetour;
        }

        #endregion
    }
}
