/*
 * Holds business rules on accounting dossiers: default chart settings and allowed account lengths,
 * tests of which applications (GesCom, gestion interne) an enterprise dossier carries, a check of
 * the dossier's transfer state, and the conversion of a Dossier with its étalon links and roles
 * into the DossierV1 shape. The application tests all go through ContientRadical, which looks for
 * enum names in the enterprise's ListeCodeApplication. TransformerDossierVersDossierV1 relies on
 * TransformerRoleEnRoleEtalonV1 to map each role and drops roles that have no V1 counterpart. Only
 * EstDossierOriginal is an instance member; everything else is static.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.External.Administrations.Dossiers;
using Lanlavik.Compta.External.Administrations.Etalons;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres;
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Progiciel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    /// <summary>
    ///     Classe de règles de gestion concernant les dossiers.
    /// </summary>
    public class DossierRules : IDossierRules
    {
        /// <summary>
        /// Taille du radical tiers par défaut
        /// </summary>
        public static readonly int TailleRadicalTiersParDefaut = 3;
        /// <summary>
        /// Default account length; it is one of the lengths that EstLongueurCompteValide accepts.
        /// </summary>
        public static readonly int LongueurCompteParDefaut = 8;
        public static readonly string CodeRadicalClientParDefaut = "411";
        public static readonly string CodeRadicalFournisseurParDefaut = "401";
        /// <summary>
        /// Flag combination of all four content levels: parameters, references, entries and étalon
        /// links.
        /// </summary>
        public static readonly NiveauContenuDossier NiveauContenuMaximum = NiveauContenuDossier.Parametrage | NiveauContenuDossier.Reference | NiveauContenuDossier.Ecriture | NiveauContenuDossier.LienEtalon;
        /// <summary>
        /// Only 6, 8 and 10 are accepted; any other length, including 0 or a negative value, fails
        /// EstLongueurCompteValide.
        /// </summary>
        private static readonly List<int> LongueursComptesAuthorisees = new List<int> { 6, 8, 10 };
        /// <summary>
        /// Coherence control covers the étalon-link level alone.
        /// </summary>
        public static readonly NiveauContenuDossier NiveauContenuCtrlCoherence = NiveauContenuDossier.LienEtalon;
        /// <summary>
        /// Compared ordinally, and so case-sensitively, by EstDossierZZGI.
        /// </summary>
        public static readonly string CodeDossierZZ = "ZZ";


        /// <summary>
        /// True only for a dossier with a DossierEntreprise whose application list holds the name
        /// of RadicalApplication.GesCom; a null dossier or a null enterprise part gives false.
        /// </summary>
        public static Boolean EstDossierGC(Dossier dossier)
        {
            return dossier != null
                && dossier.DossierEntreprise != null
                   && ContientRadical(dossier.DossierEntreprise.ListeCodeApplication, RadicalApplication.GesCom);
        }

        /// <summary>
        /// identifie si le dossier est un dossier de gestion interne
        /// </summary>
        /// <param name="dossier">le dossier à tester</param>
        /// <returns>booléen</returns>
        public static Boolean EstDossierGI(Dossier dossier)
        {
            return dossier != null
                && dossier.DossierEntreprise != null
                && ContientRadical(dossier.DossierEntreprise.ListeCodeApplication, RadicalApplication.GestionInterne);
        }

        /// <summary>
        /// Passes both radicals to ContientRadical, so either GesCom or GestionInterne alone is
        /// enough.
        /// </summary>
        public static Boolean EstDossierGCGI(Dossier dossier)
        {
            return dossier != null
                   && dossier.DossierEntreprise != null
                   && ContientRadical(dossier.DossierEntreprise.ListeCodeApplication, new[] { RadicalApplication.GesCom, RadicalApplication.GestionInterne });
        }

        /// <summary>
        /// Identifie si les radicaux d'une entreprise contiennent au moins un des radicaux à vérifier.
        /// </summary>
        /// <param name="listeCodeApplication">Liste des radicaux d'une entreprise donnée</param>
        /// <param name="radicaux">Liste des radicaux à vérifier</param>
        /// <returns>Vrai ou faux</returns>
        private static Boolean ContientRadical(List<String> listeCodeApplication, params RadicalApplication[] radicaux)
        {
            // A null or empty list gives false before any radical is looked at.
            if (listeCodeApplication == null || listeCodeApplication.Count == 0)
            {
                return false;
            }
            // Returns on the first radical found; an empty radicaux array falls through to false.
            foreach (var radical in radicaux)
            {
                // Matches the enum member's name as text using the list's default, case-sensitive
                // string equality, so an entry spelled in other casing is not found.
                if (listeCodeApplication.Contains(radical.ToString()))
                {
                    return true;
                }
            }
            return false;
        }

        public static Boolean EstDossierZZGI(Dossier dossier)
        {
            // All four conditions must hold: a non-null dossier, an enterprise dossier, a code of
            // exactly "ZZ" (so "zz" fails), and the gestion interne radical present through
            // EstDossierGI.
            return dossier != null
                && dossier.EstEntreprise
                && string.Equals(dossier.Code, CodeDossierZZ, StringComparison.Ordinal)
                && DossierRules.EstDossierGI(dossier);
        }

        /// <summary>
        /// Vérifier que le dossier n'est pas un dossier temporaire
        /// </summary>
        /// <param name="dossier">Le dossier</param>
        /// <returns>Vrai ou faux</returns>
        public Boolean EstDossierOriginal(Dossier dossier)
        {
            // Defaults to true, so a non-enterprise dossier, or an enterprise dossier without a
            // DossierEntreprise, counts as original; dossier itself must not be null.
            var estDossierOriginal = true;
            if (dossier.EstEntreprise && dossier.DossierEntreprise != null)
            {
                // Any EtatDossierTransfPS other than TypeDossierTransfert.Original makes the
                // dossier non-original.
                estDossierOriginal = dossier.DossierEntreprise.EtatDossierTransfPS == TypeDossierTransfert.Original;
            }
            return estDossierOriginal;
        }

        /// <summary>
        /// Génère une clé de confiance
        /// </summary>
        /// <returns>La clé de confiance</returns>
        public static string CreerCleConfiance()
        {
            // Returns a fresh random GUID on each call, in the default 36-character hyphenated
            // text form; no state is kept between calls.
            return Guid.NewGuid().ToString();
        }

        public static RoleEtalonV1? TransformerRoleEnRoleEtalonV1(RoleEtalon role)
        {
            // Maps eleven roles one to one; a few targets are spelled differently, for example
            // TVASurIntelligence becomes TvaSurIntelligence and TVAColPart becomes TvaSurColPart.
            switch (role)
            {
                case RoleEtalon.CodeCategorieBanque:
                    {
                        return RoleEtalonV1.CodeCategorieBanque;
                    }
                case RoleEtalon.ClientDft:
                    {
                        return RoleEtalonV1.ClientDft;
                    }
                case RoleEtalon.FournisseurDft:
                    {
                        return RoleEtalonV1.FournisseurDft;
                    }
                case RoleEtalon.TVAComptableCommunautaire:
                    {
                        return RoleEtalonV1.TVAComptableCommunautaire;
                    }
                case RoleEtalon.TVAComptableHorsCommunautaire:
                    {
                        return RoleEtalonV1.TVAComptableHorsCommunautaire;
                    }
                case RoleEtalon.TVADeductibleCommunautaire:
                    {
                        return RoleEtalonV1.TVADeductibleCommunautaire;
                    }
                case RoleEtalon.TVADeductibleHorsCommunautaire:
                    {
                        return RoleEtalonV1.TVADeductibleHorsCommunautaire;
                    }
                case RoleEtalon.TVASurIntelligence:
                    {
                        return RoleEtalonV1.TvaSurIntelligence;
                    }
                case RoleEtalon.TVASurSalaire:
                    {
                        return RoleEtalonV1.TvaSurSalaire;
                    }
                case RoleEtalon.TVAColPart:
                    {
                        return RoleEtalonV1.TvaSurColPart;
                    }
                case RoleEtalon.TVAAutoliquidation:
                    {
                        return RoleEtalonV1.TvaAutoliquidation;
                    }
            }
            // Any role not listed above yields null, which TransformerDossierVersDossierV1 skips.
            return null;
        }

        /// <summary>
        /// Transforme un dossier en DossierV1
        /// </summary>
        /// <param name="dossier">Dossier à transformer en DossierV1</param>
        /// <param name="avecLiensDossierEtalon">Est-ce qu'il faut aller chercher les liaisons des dossiers étalons dans la vue compta ?</param>
        /// <returns>Le dossierV1</returns>
        public static DossierV1 TransformerDossierVersDossierV1(Dossier dossier, Boolean avecLiensDossierEtalon)
        {
            // Copies scalar fields straight across; dossier and its DossierParam are read without
            // checks, so both must be non-null.
            var dossierV1 = new DossierV1
            {
                //Code du dossier
                Code = dossier.Code,
                //Est-ce une entreprise
                EstEntreprise = dossier.EstEntreprise,
                //Est-ce un étalon
                EstEtalon = dossier.EstEtalon,
                //Code de l'exo dossier de saisie
                ExoDefaultSaisieId = dossier.ExoDefaultSaisieId,
                //Code de l'exo dossier de travail collaboratif
                ExoTravailCollaboratifId = dossier.ExoTravailCollaboratifId,
                //GUID du dossier
                Id = dossier.Id,
                //Longueur de compte du dossier
                LongueurCompte = dossier.DossierParam.LongueurCompte,
                //Longueur du radical tiers
                NbCaracRadicalTiers = dossier.DossierParam.NbCaracRadicalTiers,
                //Code du radical client
                CodeRadicalClient = dossier.DossierParam.CodeRadicalClient,
                //Code du radical fournisseur
                CodeRadicalFournisseur = dossier.DossierParam.CodeRadicalFournisseur
            };
            // Without a DossierEntreprise, EntrepriseId and DateRevisionCollaboratif are not set
            // here.
            if (dossier.DossierEntreprise != null)
            {
                dossierV1.EntrepriseId = dossier.DossierEntreprise.EntrepriseId;
                dossierV1.DateRevisionCollaboratif = dossier.DossierEntreprise.DateRevisionCollaboratif;
            }
            // Links are converted only when they are requested and present; otherwise
            // ListeLienDossierEtalon is not assigned here.
            if (avecLiensDossierEtalon && dossier.ListeLienDossierEtalon != null)
            {
                dossierV1.ListeLienDossierEtalon = new List<LienDossierEtalonV1>();
                foreach (var lienDossierEtalonV3 in dossier.ListeLienDossierEtalon)
                {
                    // Missing ids fall back to 0 for the domain and Guid.Empty for the étalon
                    // dossier. DossierId comes from the parent dossier, and
                    // EstDossierEtalonStandard is true only for TypePerimetre.Standard.
                    var lienDossierEtalonV1 = new LienDossierEtalonV1
                    {
                        DomaineEtalonId = lienDossierEtalonV3.DomaineEtalonId.HasValue ? lienDossierEtalonV3.DomaineEtalonId.Value : 0,
                        DossierEtalonId = lienDossierEtalonV3.DossierEtalonId.HasValue ? lienDossierEtalonV3.DossierEtalonId.Value : Guid.Empty,
                        DossierId = dossier.Id,
                        EstDossierEtalonStandard = (lienDossierEtalonV3.PerimetreDossier == TypePerimetre.Standard),
                        EstValide = lienDossierEtalonV3.EstValide,
                        Ordre = lienDossierEtalonV3.Ordre
                    };
                    // A null role list leaves ListeRoleAssocies unassigned, while a non-null one
                    // always gives a list, which is empty when no role maps.
                    if (lienDossierEtalonV3.ListeRoleAssocies != null)
                    {
                        lienDossierEtalonV1.ListeRoleAssocies = new List<RoleEtalonV1>();
                        foreach (var role in lienDossierEtalonV3.ListeRoleAssocies)
                        {
                            // Unmapped roles are dropped and the others keep their input order;
                            // for example, ClientDft plus an unlisted role gives a one-item list.
                            var roleV1 = TransformerRoleEnRoleEtalonV1(role);
                            if (roleV1 != null && roleV1.HasValue)
                            {
                                lienDossierEtalonV1.ListeRoleAssocies.Add(roleV1.Value);
                            }
                        }
                    }
                    // Links keep the order of the source list; the Ordre field is copied as is,
                    // not recomputed.
                    dossierV1.ListeLienDossierEtalon.Add(lienDossierEtalonV1);
                }
            }
            return dossierV1;
        }

        public static bool EstLongueurCompteValide(int longueurCompte)
        {
            // Membership test on the allowed list: 8 is at index 1, so it gives true; 7 gives -1,
            // so it gives false.
            return LongueursComptesAuthorisees.IndexOf(longueurCompte) != -1;
        }

        public static bool EstLongueurCompteUniqueEtValide(List<int> longueursComptes)
        {
            // Requires exactly one length, and that length must be allowed: {8} gives true, while
            // {8, 8} and an empty list give false. The list must not be null.
            return longueursComptes.Count == 1 && EstLongueurCompteValide(longueursComptes[0]);
        }
    }
}
