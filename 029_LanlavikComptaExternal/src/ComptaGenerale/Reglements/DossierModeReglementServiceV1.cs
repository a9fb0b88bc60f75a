/*
 * Carries payment-mode assignments per company file between their V1 transfer form and the domain
 * DossierModeReglement type. Each public method copies the external context into
 * ServiceContext.Current before anything else and converts the incoming V1 lists with the private
 * converters. It then calls the matching static method of DossierModeReglementService and merges
 * the outcome as errors into a SimpleBusinessResultV2. Loading and the deletability check do
 * nothing on a null or empty list, while saving always calls the service. Conversions copy exactly
 * CompteId, DossierId and ModeReglementId, keeping list order.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Reglements
{
    public class DossierModeReglementServiceV1 : ServiceBase, IDossierModeReglementServiceV1
    {
        public SimpleBusinessResultV2<List<DossierModeReglementV1>> ChargerListeDossierModeReglement(
            ExternalContextV1 context, List<DossierModeReglementV1> listeALireV1)
        {
            ServiceContext.Current.CopyFromExternalContext(context);

            // Value starts as an empty list, so callers get an empty list rather than null when
            // the input is empty or the load fails.
            SimpleBusinessResultV2<List<DossierModeReglementV1>> result =
                new SimpleBusinessResultV2<List<DossierModeReglementV1>> { Value = new List<DossierModeReglementV1>() };

            // Null or empty input skips the service call and returns the result as created,
            // holding the empty list.
            if (listeALireV1 != null && listeALireV1.HasElement())
            {
                BusinessResult<List<DossierModeReglement>> resultCharger = DossierModeReglementService.ChargerListeDossierModeReglement(ConvertirListeDossierModeReglementV1EnListeDossierModeReglement(listeALireV1));
                result.Merge(resultCharger, COSimpleBusinessResultV2.Erreur);

                // Items are added only when the merged result is still successful and the service
                // returned at least one item.
                if (result.IsSuccess && resultCharger.Value.IsNotNullOrEmpty())
                {
                    result.Value.AddRange(ConvertirListeInfosDossierModeReglementEnListeInfosDossierModeReglementV1(resultCharger.Value));
                }
            }

            return result;
        }

        public SimpleBusinessResultV2 EnregistrerListeDossierModeReglement(ExternalContextV1 context, List<DossierModeReglementV1> listeAjoutesV1, List<DossierModeReglementV1> listeModifiesV1, List<DossierModeReglementV1> listeSupprimesV1)
        {
            ServiceContext.Current.CopyFromExternalContext(context);

            SimpleBusinessResultV2 result = new SimpleBusinessResultV2();

            // Each of the three lists is converted separately; a null or empty one becomes an
            // empty list rather than null.
            List<DossierModeReglement> listeAjoutes = ConvertirListeDossierModeReglementV1EnListeDossierModeReglement(listeAjoutesV1);
            List<DossierModeReglement> listeModifies = ConvertirListeDossierModeReglementV1EnListeDossierModeReglement(listeModifiesV1);
            List<DossierModeReglement> listeSupprimes = ConvertirListeDossierModeReglementV1EnListeDossierModeReglement(listeSupprimesV1);

            // Called even when all three lists are empty; additions, modifications and deletions
            // are handed over together in one call.
            BusinessResult resultat = DossierModeReglementService.EnregistrerListeDossierModeReglement(listeAjoutes, listeModifies, listeSupprimes);
            result.Merge(resultat, COSimpleBusinessResultV2.Erreur);

            return result;
        }

        public SimpleBusinessResultV2 VerifierEstListeDossierModeReglementSupprimable(ExternalContextV1 context, List<DossierModeReglementV1> listeAVerifierV1)
        {
            ServiceContext.Current.CopyFromExternalContext(context);

            SimpleBusinessResultV2 result = new SimpleBusinessResultV2();

            // With no items to check, the service is not called and the result is returned as
            // newly created.
            if (listeAVerifierV1 != null && listeAVerifierV1.HasElement())
            {
                BusinessResult resultatVerification = DossierModeReglementService.VerifierEstListeDossierModeReglementSupprimable(ConvertirListeDossierModeReglementV1EnListeDossierModeReglement(listeAVerifierV1));
                result.Merge(resultatVerification, COSimpleBusinessResultV2.Erreur);
            }

            return result;
        }

        #region Méthodes de conversion

        private List<DossierModeReglementV1> ConvertirListeInfosDossierModeReglementEnListeInfosDossierModeReglementV1(List<DossierModeReglement> listeDossierModeReglement)
        {
            List<DossierModeReglementV1> listeDossierModeReglementV1 = new List<DossierModeReglementV1>();

            // A null or empty source yields an empty list, never null.
            if (listeDossierModeReglement.IsNotNullOrEmpty())
            {
                foreach (DossierModeReglement dossierModeReglement in listeDossierModeReglement)
                {
                    // New V1 objects are built with only these three fields, in source order.
                    listeDossierModeReglementV1.Add(new DossierModeReglementV1
                    {
                        CompteId = dossierModeReglement.CompteId,
                        DossierId = dossierModeReglement.DossierId,
                        ModeReglementId = dossierModeReglement.ModeReglementId
                    });
                }
            }

            return listeDossierModeReglementV1;
        }

        private List<DossierModeReglement> ConvertirListeDossierModeReglementV1EnListeDossierModeReglement(List<DossierModeReglementV1> listeDossierModeReglementV1)
        {
            List<DossierModeReglement> listeDossierModeReglement = new List<DossierModeReglement>();

            // Same guard: a null or empty V1 list yields an empty domain list.
            if (listeDossierModeReglementV1.IsNotNullOrEmpty())
            {
                foreach (DossierModeReglementV1 dossierModeReglementV1 in listeDossierModeReglementV1)
                {
                    // New domain objects are built, so changes made to them by the service do not
                    // touch the caller's V1 items.
                    listeDossierModeReglement.Add(new DossierModeReglement
                    {
                        CompteId = dossierModeReglementV1.CompteId,
                        DossierId = dossierModeReglementV1.DossierId,
                        ModeReglementId = dossierModeReglementV1.ModeReglementId
                    });
                }
            }

            return listeDossierModeReglement;
        }


        #endregion
    }
}
