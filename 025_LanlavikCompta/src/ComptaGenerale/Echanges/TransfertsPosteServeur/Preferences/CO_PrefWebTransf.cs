/*
 * Holds one workstation's web-transfer preferences as pairs: a value tagged with its
 * PrefWebTranfert identifier, then a plain bool that says whether it is imposed. The values use
 * nullable types, strings or lists, so an unset preference stays distinct from false, an empty
 * Guid or an enum default. The class only stores these pairs. It has no methods and does not check
 * how the values relate to each other.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
    /// <summary>
    /// Préférences du web-transfert d'un poste. Chaque préférence est liée à son identifiant par
    /// PrefWebTransfertAttribute ; l'indicateur Est...Obligatoire qui la suit dit si la valeur est imposée.
    /// </summary>
    public class CO_PrefWebTransf
    {
        /// <summary>
        /// Tagged with UrlWebTransfert, not URLWebTransfert. The two are separate enum members that
        /// differ only by case.
        /// </summary>
        [PrefWebTransfert(EnumIdentifiant = PrefWebTranfert.UrlWebTransfert)]
        public string UrlServeurWebTransf { get; set; }

        public bool EstUrlServeurWebTransfObligatoire { get; set; }

        [PrefWebTransfert(EnumIdentifiant = PrefWebTranfert.Identifiant)]
        public string IdentifiantConnexion { get; set; }

        public bool EstIdentifiantConnexionObligatoire { get; set; }

        [PrefWebTransfert(EnumIdentifiant = PrefWebTranfert.MotDePasse)]
        public string MotDePasse { get; set; }

        public bool EstMotDePasseObligatoire { get; set; }

        [PrefWebTransfert(EnumIdentifiant = PrefWebTranfert.ForcerDestinataire)]
        public bool? ForcerDestinataire { get; set; }

        public bool EstForcerDestinataireObligatoire { get; set; }

        /// <summary>
        /// Tagged with the TypeDestinataire identifier rather than the separate
        /// TypeDestinataireTransfert member.
        /// </summary>
        [PrefWebTransfert(EnumIdentifiant = PrefWebTranfert.TypeDestinataire)]
        public TypeDestinataireTransfert? TypeDestinataire { get; set; }

        public bool EstTypeDestinataireObligatoire { get; set; }

        [PrefWebTransfert(EnumIdentifiant = PrefWebTranfert.Destinataire)]
        public string Destinataire { get; set; }

        public bool EstDestinataireObligatoire { get; set; }

        /// <summary>
        /// A nullable Guid, so null means no recipient was given, which is distinct from
        /// Guid.Empty.
        /// </summary>
        [PrefWebTransfert(EnumIdentifiant = PrefWebTranfert.EmailDestinataireCOLLA)]
        public Guid? DestinataireColla { get; set; }

        public bool EstDestinataireCollaObligatoire { get; set; }

        /// <summary>
        /// A single default send mode, with the allowed modes held in ModesEnvoiPossibles below.
        /// Nothing here checks that the default is one of the allowed modes.
        /// </summary>
        [PrefWebTransfert(EnumIdentifiant = PrefWebTranfert.ModesEnvoiDefaut)]
        public ModeEnvoiTransfert? ModesEnvoiDefaut { get; set; }

        public bool EstModesEnvoiDefautObligatoire { get; set; }

        /// <summary>
        /// The list may be null or empty, and this class gives neither case a meaning.
        /// </summary>
        [PrefWebTransfert(EnumIdentifiant = PrefWebTranfert.ModesEnvoiPossibles)]
        public List<ModeEnvoiTransfert> ModesEnvoiPossibles { get; set; }

        public bool EstModesEnvoiPossiblesObligatoire { get; set; }

        /// <summary>
        /// A list of strings with the same null-or-empty rule as ModesEnvoiPossibles.
        /// </summary>
        [PrefWebTransfert(EnumIdentifiant = PrefWebTranfert.DictionnaireNonIntegreDossier)]
        public List<string> DictionnairesNonIntegresWebTransf { get; set; }

        public bool EstDictionnairesNonIntegresWebTransfObligatoire { get; set; }

        [PrefWebTransfert(EnumIdentifiant = PrefWebTranfert.LocalisationApplicationEnvoi)]
        public string LocalisationApplicationSuiteEnvoiWebTransf { get; set; }

        public bool EstLocalisationApplicationSuiteEnvoiWebTransfObligatoire { get; set; }

        [PrefWebTransfert(EnumIdentifiant = PrefWebTranfert.LocalisationApplicationReception)]
        public string LocalisationApplicationSuiteReceptionWebTransf { get; set; }

        public bool EstLocalisationApplicationSuiteReceptionWebTransfObligatoire { get; set; }

        [PrefWebTransfert(EnumIdentifiant = PrefWebTranfert.TypeStockageFichierGenere)]
        public string RepertoireStockageFichiersGeneresWebTransf { get; set; }

        public bool EstRepertoireStockageFichiersGeneresWebTransfObligatoire { get; set; }

        [PrefWebTransfert(EnumIdentifiant = PrefWebTranfert.AjouterCodeCollaborateur)]
        public bool? AjouterCodeColla { get; set; }

        public bool EstAjouterCodeCollaObligatoire { get; set; }

        [PrefWebTransfert(EnumIdentifiant = PrefWebTranfert.FichierGenereDansPostTravail)]
        public bool? GenererUnFichierParDossierWebTransf { get; set; }

        public bool EstGenererUnFichierParDossierWebTransfObligatoire { get; set; }
    }
}
