using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Common.Liste;
using Lanlavik.Compta.ComptaGenerale.Common.DataProviders;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders
{
    /// <summary>
    /// Accesseur au radical emprunt
    /// </summary>
    public class RadicalEmpruntDataProvider : BusinessDataProviderBase
    {
        /// <summary>
        /// Description du service au travers du conteneur.
        /// </summary>
        public readonly static BusinessDataProviderDescription<RadicalEmpruntDataProvider> DefaultDescription =
            new BusinessDataProviderDescription<RadicalEmpruntDataProvider>(ComponentModel.ObjectScope.Context);

        /// <summary>
        /// Gets the objet emprunt Standard data provider.
        /// </summary>
        /// <returns>L'objet métier </returns>
        public RadicalEmpruntStandardDataProvider RadicalEmpruntStandardDataProvider
        {
           // The three prefix providers are resolved from the container each time one of these
           // properties is read.
           get
           {
               return InstanceFor<RadicalEmpruntStandardDataProvider>(RadicalEmpruntStandardDataProvider.Description);
           }          
        }

        /// <summary>
        /// Gets the objet emprunt Etalon data provider.
        /// </summary>
        /// <returns>L'objet métier </returns>
        public RadicalEmpruntEtalonDataProvider RadicalEmpruntEtalonDataProvider
        {
           get
           {
               return InstanceFor<RadicalEmpruntEtalonDataProvider>(RadicalEmpruntEtalonDataProvider.Description);
           }          
        }

        /// <summary>
        /// Gets the objet emprunt Dossier data provider.
        /// </summary>
        /// <returns>L'objet métier </returns>
        public RadicalEmpruntDossierDataProvider RadicalEmpruntDossierDataProvider
        {
           get
           {
               return InstanceFor<RadicalEmpruntDossierDataProvider>(RadicalEmpruntDossierDataProvider.Description);
           }          
        }

        /// <summary>
        /// Retourne l'origine d'un radical utilisé en tant que radical standard pour un compte de classe emprunt et l'Id associé à ce radical trouvé
        /// </summary>
        /// <param name="compte">Compte sur lequel déterminer un radical</param>
        /// <param name="tailleNumeroCompte">Taille du numéro de compte du dossier</param>
        /// <param name="origineListe">Origine du radical</param>
        /// <param name="radical">Id du radical</param>
        /// <param name="businessResult">Résultat du chargement des différentes bases des radicaux</param>
        public void GetRadicalEmpruntLePlusProche(string compte, int tailleNumeroCompte, out EnumRadicalOrigine origineListe, out Guid? radical, out BusinessResult businessResult)
        {
            // The outputs are set first so that every early return leaves a null radical and the
            // VIDE origin.
            radical = null;
            origineListe = EnumRadicalOrigine.VIDE;
            // Récupération des radicaux du dossier
            Dictionary<string, Guid> dicoDossier = RadicalEmpruntDossierDataProvider.GetDicoCodeId(out businessResult);
            if (businessResult.HasViolations())
            {
                return;
            }
            
            // Récupération des radicaux de l'étalon
            Dictionary<string, Guid> dicoEtalon = RadicalEmpruntEtalonDataProvider.GetDicoCodeId(out businessResult);
            if (businessResult.HasViolations())
            {
                return;
            }

            // Récupération des radicaux standard
            Dictionary<string, Guid> dicoStandard = RadicalEmpruntStandardDataProvider.GetDicoCodeId(out businessResult);
            if (businessResult.HasViolations())
            {
                return;
            }

            // Recherche du radical le plus adapté à partir des radicaux standard
            var radicalCourant = ConsultationModuleRules.RechercherRadicalCompteLePlusProche(compte, tailleNumeroCompte, dicoDossier, dicoEtalon, dicoStandard, out origineListe, out businessResult);
            // A radical is set only when a match exists and the search reported no violations.
            if (!(radicalCourant == null) && !businessResult.HasViolations())
            {
                radical = radicalCourant.Value.Value;
            }
            else
            {
                radical = null;
            }
        }

        /// <summary>
        /// Récupère le compte capital sur le radical le plus proche d'un compte emprunt
        /// </summary>
        /// <param name="numeroCompteEmprunt">compte principal</param>
        /// <param name="tailleNumeroCompte">taille de la racine du compte principal</param>
        /// <param name="br">Résultat du chargement du cache</param>
        /// <returns>compte capital</returns>
        public string ObtenirCompteCapitalDuRadicalLePlusProcheDunCompteEmprunt(string numeroCompteEmprunt, int tailleNumeroCompte, out BusinessResult br)
        {
            br = null;
            EnumRadicalOrigine origineListe = EnumRadicalOrigine.VIDE;
            Guid? radical;
            // These methods share one pattern: they find the closest prefix, stop with null on
            // failure, then read one field according to the prefix's origin. br is null when
            // nothing is wrong.
            this.GetRadicalEmpruntLePlusProche(numeroCompteEmprunt, tailleNumeroCompte, out origineListe, out radical, out br);

            if (br != null && !br.IsSuccess)
            {
                return null;
            }

            br = null;
            if (radical.HasValue)
            {
                // The origin decides which provider owns the id. Reading the id from another
                // provider would not find it.
                return this.ObtenirCompteCapital(origineListe, radical, out br);
            }
            else
            {
                return null;
            }
        }

        private string ObtenirCompteCapital(EnumRadicalOrigine origineListe, Guid? radicalId, out BusinessResult br)
        {
            br = null;
            if (!radicalId.HasValue)
            {
                return null;
            }

            // Any origin other than DOSSIER, ETALON or STANDARD, including VIDE, gives null.
            switch (origineListe)
            {
                case EnumRadicalOrigine.DOSSIER:
                    // KeyToEntity returning null would throw here, so the id has to exist in the
                    // provider that matches its origin.
                    return RadicalEmpruntDossierDataProvider.KeyToEntity(radicalId.Value, out br).CompteCapital;
                case EnumRadicalOrigine.ETALON:
                    return RadicalEmpruntEtalonDataProvider.KeyToEntity(radicalId.Value, out br).CompteCapital;
                case EnumRadicalOrigine.STANDARD:
                    return RadicalEmpruntStandardDataProvider.KeyToEntity(radicalId.Value, out br).CompteCapital;
                default:
                    return null; 
            }
        }

        /// <summary>
        /// Récupère le compte banque sur le radical le plus proche d'un compte emprunt
        /// </summary>
        /// <param name="numeroCompteEmprunt">compte principal</param>
        /// <param name="tailleNumeroCompte">taille de la racine du compte principal</param>
        /// <param name="br">Résultat du chargement du cache</param>
        /// <returns>compte banque</returns>
        public string ObtenirCompteBanqueDuRadicalLePlusProcheDunCompteEmprunt(string numeroCompteEmprunt, int tailleNumeroCompte, out BusinessResult br)
        {
            br = null;
            EnumRadicalOrigine origineListe = EnumRadicalOrigine.VIDE;
            Guid? radical;
            this.GetRadicalEmpruntLePlusProche(numeroCompteEmprunt, tailleNumeroCompte, out origineListe, out radical, out br);

            if (br != null && !br.IsSuccess)
            {
                return null;
            }

            br = null;
            if (radical.HasValue)
            {
                return this.ObtenirCompteBanque(origineListe, radical, out br);
            }
            else
            {
                return null;
            }
        }

        private string ObtenirCompteBanque(EnumRadicalOrigine origineListe, Guid? radicalId, out BusinessResult br)
        {
            br = null;
            if (!radicalId.HasValue)
            {
                return null;
            }

            switch (origineListe)
            {
                case EnumRadicalOrigine.DOSSIER:
                    return RadicalEmpruntDossierDataProvider.KeyToEntity(radicalId.Value, out br).CompteBanque;
                case EnumRadicalOrigine.ETALON:
                    return RadicalEmpruntEtalonDataProvider.KeyToEntity(radicalId.Value, out br).CompteBanque;
                case EnumRadicalOrigine.STANDARD:
                    return RadicalEmpruntStandardDataProvider.KeyToEntity(radicalId.Value, out br).CompteBanque;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Récupère le compte d'attente sur le radical le plus proche d'un compte emprunt
        /// </summary>
        /// <param name="numeroCompteEmprunt">compte principal</param>
        /// <param name="tailleNumeroCompte">taille de la racine du compte principal</param>
        /// <param name="br">Résultat du chargement du cache</param>
        /// <returns>compte d'attente</returns>
        public string ObtenirCompteAttenteDuRadicalLePlusProcheDunCompteEmprunt(string numeroCompteEmprunt, int tailleNumeroCompte, out BusinessResult br)
        {
            br = null;
            EnumRadicalOrigine origineListe = EnumRadicalOrigine.VIDE;
            Guid? radical;
            this.GetRadicalEmpruntLePlusProche(numeroCompteEmprunt, tailleNumeroCompte, out origineListe, out radical, out br);

            if (br != null && !br.IsSuccess)
            {
                return null;
            }

            br = null;
            if (radical.HasValue)
            {
                return this.ObtenirCompteAttente(origineListe, radical, out br);
            }
            else
            {
                return null;
            }
        }

        private string ObtenirCompteAttente(EnumRadicalOrigine origineListe, Guid? radicalId, out BusinessResult br)
        {
            br = null;
            if (!radicalId.HasValue)
            {
                return null;
            }

            switch (origineListe)
            {
                case EnumRadicalOrigine.DOSSIER:
                    return RadicalEmpruntDossierDataProvider.KeyToEntity(radicalId.Value, out br).CompteAttente;
                case EnumRadicalOrigine.ETALON:
                    return RadicalEmpruntEtalonDataProvider.KeyToEntity(radicalId.Value, out br).CompteAttente;
                case EnumRadicalOrigine.STANDARD:
                    return RadicalEmpruntStandardDataProvider.KeyToEntity(radicalId.Value, out br).CompteAttente;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Récupère la catégorie d'emprunt sur le radical emprunt dossier ou étalon le plus proche d'un compte d'emprunt
        /// </summary>
        /// <param name="numeroCompteEmprunt">compte principal</param>
        /// <param name="tailleNumeroCompte">taille de la racine du compte principal</param>
        /// <param name="br">Résultat du chargement du cache</param>
        /// <returns>Catégorie d'emprunt récupéré sur le radical le plus proche d'un compte d'emprunt</returns>
        public EnumCategorieEmprunt? ObtenirCategorieEmpruntDuRadicalLePlusProcheDunCompteEmprunt(string numeroCompteEmprunt, int tailleNumeroCompte, out BusinessResult br)
        {
            br = null;
            EnumRadicalOrigine origineListe = EnumRadicalOrigine.VIDE;
            Guid? radical;
            this.GetRadicalEmpruntLePlusProche(numeroCompteEmprunt, tailleNumeroCompte, out origineListe, out radical, out br);

            if (br != null && !br.IsSuccess)
            {
                return null;
            }

            br = null;
            if (radical.HasValue)
            {
                return this.ObtenirCategorieEmprunt(origineListe, radical, out br);
            }
            else
            {
                return null;
            }
        }

        private EnumCategorieEmprunt? ObtenirCategorieEmprunt(EnumRadicalOrigine origineListe, Guid? radicalId, out BusinessResult br)
        {
            br = null;
            if (!radicalId.HasValue)
            {
                return null;
            }

            // Only file and reference prefixes hold a loan category. A match from the standard
            // prefixes therefore gives null, the same as no match at all.
            switch (origineListe)
            {
                case EnumRadicalOrigine.DOSSIER:
                    return RadicalEmpruntDossierDataProvider.KeyToEntity(radicalId.Value, out br).CaracteristiqueRadicalEmprunt.CategorieEmprunt;
                case EnumRadicalOrigine.ETALON:
                    return RadicalEmpruntEtalonDataProvider.KeyToEntity(radicalId.Value, out br).CaracteristiqueRadicalEmpruntEtalon.CategorieEmprunt;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Récupère le mode de remboursement d'emprunt sur le radical emprunt dossier ou étalon le plus proche d'un compte d'emprunt
        /// </summary>
        /// <param name="numeroCompteEmprunt">compte principal</param>
        /// <param name="tailleNumeroCompte">taille de la racine du compte principal</param>
        /// <param name="br">Résultat du chargement du cache</param>
        /// <returns>Mode de remboursement récupéré sur le radical le plus proche d'un compte d'emprunt</returns>
        public EnumModeRemboursementEmprunt? ObtenirModeRemboursementEmpruntDuRadicalLePlusProcheDunCompteEmprunt(string numeroCompteEmprunt, int tailleNumeroCompte, out BusinessResult br)
        {
            br = null;
            EnumRadicalOrigine origineListe = EnumRadicalOrigine.VIDE;
            Guid? radical;
            this.GetRadicalEmpruntLePlusProche(numeroCompteEmprunt, tailleNumeroCompte, out origineListe, out radical, out br);

            if (br != null && !br.IsSuccess)
            {
                return null;
            }

            br = null;
            if (radical.HasValue)
            {
                return this.ObtenirModeRemboursementEmprunt(origineListe, radical, out br);
            }
            else
            {
                return null;
            }
        }

        private EnumModeRemboursementEmprunt? ObtenirModeRemboursementEmprunt(EnumRadicalOrigine origineListe, Guid? radicalId, out BusinessResult br)
        {
            br = null;
            if (!radicalId.HasValue)
            {
                return null;
            }

            // Only file and reference prefixes hold a repayment mode. A match from the standard
            // prefixes gives null.
            switch (origineListe)
            {
                case EnumRadicalOrigine.DOSSIER:
                    return RadicalEmpruntDossierDataProvider.KeyToEntity(radicalId.Value, out br).CaracteristiqueRadicalEmprunt.ModeRemboursementEmprunt;
                case EnumRadicalOrigine.ETALON:
                    return RadicalEmpruntEtalonDataProvider.KeyToEntity(radicalId.Value, out br).CaracteristiqueRadicalEmpruntEtalon.ModeRemboursementEmprunt;
                default:
                    return null;
            }
        }
    }
}
