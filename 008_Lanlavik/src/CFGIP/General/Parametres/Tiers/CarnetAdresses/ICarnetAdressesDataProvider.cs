/*
 * Contract for reading address-book tiers lists that match a CriteresListeCarnetAdresses. It can
 * return the whole list, a count of service calls, or one block that starts at idAPartirDe and
 * reports idSuivant through an out parameter. It also exposes three strings and a RightType used
 * for the "voir" options on colla, client and tiers.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using StrListOfValues = System.Collections.Generic.List<string>;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Rights;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses
{
    /// <summary>
    /// IGESLecteurTiers2S
    /// </summary>
    public interface ICarnetAdressesDataProvider
    {
        /// <summary>
        /// LireListeCarnetAdresses
        /// </summary>
        BusinessResult<List<TiersCarnetAdresses>> LireListeCarnetAdresses(CriteresListeCarnetAdresses criteresListeCarnetAdresses);

        /// <summary>
        /// LireNombresAppelsServices
        /// </summary>
        BusinessResult<int> LireNombresAppelsServices(CriteresListeCarnetAdresses criteresListeCarnetAdresses);

        /// <summary>
        /// LireListeCarnetAdressesParBloc
        /// </summary>
        BusinessResult<List<TiersCarnetAdresses>> LireListeCarnetAdressesParBloc(CriteresListeCarnetAdresses criteresListeCarnetAdresses, Guid idAPartirDe, out Guid idSuivant);

        string ChaineVoirColla();

        string ChaineVoirClient();

        string ChaineVoirTiers();

        /// <summary>
        /// Unlike the three string members above, this one returns a RightType from
        /// Lanlavik.Rights.
        /// </summary>
        RightType VoirCheckBoxPourVoirColla();
    }
}
