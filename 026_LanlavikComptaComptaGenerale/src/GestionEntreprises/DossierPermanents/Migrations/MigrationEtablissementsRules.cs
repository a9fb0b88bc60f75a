/*
 * Supplies the hooks the generic migration base class calls for establishments, covering the LETBS
 * and ETBLS permanent-file dictionaries. The base creates one EtablissementAMigrer per row index
 * (and per exercise for periodic tables) and calls AffecterValeur for every value. This class
 * routes each value by dictionary code and then fills a field by variable code.
 * FusionnerEntitesAMigrer then drops entities that have neither NIC nor SIRET and collapses
 * entities sharing a NIC. The public static helpers test whether an establishment already exists
 * and convert between Etablissement and EtablissementAMigrer, whose Identifiant the base writes
 * back as the NGUID value.
 */
using Lanlavik;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.Migrations
{
    /// <summary>
    /// Classe chargée de d'obtenir les établissements dossier permanents à créer ou modifier
    /// </summary>
    public sealed class MigrationEtablissementsRules : MigrationDPRulesBase<IEtablissementAMigrer, EtablissementAMigrer>
    {
        #region LETBS

        /// <summary>
        /// Variable codes of the LETBS dictionary, compared case-insensitively in
        /// AffecterValeurLETBS and FiltreVariablesIdentifiantes.
        /// </summary>
        private const string LETBS_NIC = "NIC";
        private const string LETBS_SIRET = "SIRET";
        private const string LETBS_NETBS = "NETBS";
        private const string LETBS_CPETBS = "CPETBS";
        private const string LETBS_COMETBS = "COMETBS";
        private const string LETBS_CINSEE = "CINSEE";
        private const string LETBS_NDEP = "NDEP";

        #endregion LETBS

        #region ETBLS

        /// <summary>
        /// Variable codes of the ETBLS dictionary; ETBLS_SIRET holds the same text as LETBS_SIRET,
        /// so a filter written with either constant matches both dictionaries.
        /// </summary>
        private const string ETBLS_SIRET = "SIRET";
        private const string ETBLS_NOM = "NOM";
        private const string ETBLS_ACTIVITE = "ACTIVITE";
        private const string ETBLS_ADR1 = "ADR1";
        private const string ETBLS_CP = "CP";
        private const string ETBLS_VILLE = "VILLE";

        #endregion ETBLS

        /// <summary>
        /// LETBS
        /// </summary>
        public static readonly string LETBS = "LETBS";

        /// <summary>
        /// ETBLS
        /// </summary>
        public static readonly string ETBLS = "ETBLS";

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="exercices"></param>
        public MigrationEtablissementsRules(List<Exercice> exercices)
            : base(exercices)
        {
        }

        /// <summary>
        /// Fills one field per call from the variable code, and codes that match no branch are
        /// ignored. NIC always overwrites Nic, while SIRET only fills Nic when it is still empty,
        /// so an explicit NIC wins whatever order the variables arrive in.
        /// </summary>
        private static void AffecterValeurLETBS(EtablissementAMigrer entite, string codeVariable, Compta.ComptaGenerale.AccesValeursDico.ValeurVariableDico valeurVariable)
        {
            string valeur = valeurVariable.Valeur.ToString();
            if (codeVariable.EqualsIgnoreCase(LETBS_NIC))
            {
                entite.Nic = valeur;
            }
            else if (codeVariable.EqualsIgnoreCase(LETBS_SIRET) && string.IsNullOrEmpty(entite.Nic))
            {
                // A 14-character SIRET keeps its last five characters ("12345678900012" gives
                // "00012"), a 5-character value is kept as is, and any other length gives null.
                entite.Nic = MigrationDPRulesBase<IEtablissementAMigrer, EtablissementAMigrer>.ObtenirCodeNic(valeur);
            }
            else if (codeVariable.EqualsIgnoreCase(LETBS_NETBS))
            {
                entite.Nom = valeur;
            }
            else if (codeVariable.EqualsIgnoreCase(LETBS_CPETBS))
            {
                entite.CodePostal = valeur;
            }
            else if (codeVariable.EqualsIgnoreCase(LETBS_COMETBS))
            {
                entite.Commune = valeur;
            }
            else if (codeVariable.EqualsIgnoreCase(LETBS_CINSEE))
            {
                entite.CodeInseeCommune = valeur;
            }
            else if (codeVariable.EqualsIgnoreCase(LETBS_NDEP))
            {
                entite.Departement = valeur;
            }
        }

        /// <summary>
        /// Unlike LETBS, here SIRET always overwrites Nic, because this dictionary has no separate
        /// NIC variable.
        /// </summary>
        private static void AffecterValeurETBLS(EtablissementAMigrer entite, string codeVariable, Compta.ComptaGenerale.AccesValeursDico.ValeurVariableDico valeurVariable)
        {
            string valeur = valeurVariable.Valeur.ToString();

            if (codeVariable.EqualsIgnoreCase(ETBLS_SIRET))
            {
                entite.Nic = MigrationDPRulesBase<IEtablissementAMigrer, EtablissementAMigrer>.ObtenirCodeNic(valeur);
            }
            else if (codeVariable.EqualsIgnoreCase(ETBLS_NOM))
            {
                entite.Nom = valeur;
            }
            else if (codeVariable.EqualsIgnoreCase(ETBLS_ACTIVITE))
            {
                entite.LibelleActivite = valeur;
            }
            else if (codeVariable.EqualsIgnoreCase(ETBLS_ADR1))
            {
                entite.Adresse = valeur;
            }
            else if (codeVariable.EqualsIgnoreCase(ETBLS_CP))
            {
                entite.CodePostal = valeur;
            }
            else if (codeVariable.EqualsIgnoreCase(ETBLS_VILLE))
            {
                entite.Commune = valeur;
            }
        }

        /// <summary>
        /// Only the activity label, address and postal code of the kept entity are completed, and
        /// only when they are empty. Its name, commune, INSEE code and department stay those of the
        /// first occurrence.
        /// </summary>
        private static void FusionnerEtablissementAMigrer(IEtablissementAMigrer source, IEtablissementAMigrer destination)
        {
            // Mise à jour des informations si elles sont vides
            if (string.IsNullOrEmpty(destination.LibelleActivite))
            {
                destination.LibelleActivite = source.LibelleActivite;
            }

            if (string.IsNullOrEmpty(destination.Adresse))
            {
                destination.Adresse = source.Adresse;
            }

            if (string.IsNullOrEmpty(destination.CodePostal))
            {
                destination.CodePostal = source.CodePostal;
            }
        }

        /// <summary>
        /// Existance d'un établissement
        /// </summary>
        /// <param name="listeEtablissement"></param>
        /// <param name="siret"></param>
        /// <param name="codeNic"></param>
        /// <param name="nomEtablissement"></param>
        /// <returns></returns>
        public static bool ExisteEtablissement(List<Etablissement> listeEtablissement, string siret, string codeNic, string nomEtablissement)
        {
            // Tries three matches in order, stopping at the first success: NIC, then denomination,
            // then commercial name, all case-insensitive. An empty list gives false.
            bool existe = false;

            if (!listeEtablissement.IsNullOrEmpty())
            {
                // A 14-character SIRET takes precedence over codeNic: siret "12345678900012" with
                // codeNic "99999" compares "00012". An empty result skips the NIC test entirely.
                string codeNicReference = ObtenirCodeNic(siret, codeNic);
                if (!string.IsNullOrEmpty(codeNicReference))
                {
                    existe = listeEtablissement.Exists(p => string.Equals(p.Nic, codeNicReference, StringComparison.OrdinalIgnoreCase));
                }

                if (!existe)
                {
                    // Establishments with a null description or an empty denomination are
                    // excluded, so a blank nomEtablissement cannot match through an empty name.
                    existe = listeEtablissement.Exists(p => p.Description != null && !string.IsNullOrEmpty(p.Description.Denomination) && string.Equals(p.Description.Denomination, nomEtablissement, StringComparison.OrdinalIgnoreCase));
                }

                if (!existe)
                {
                    existe = listeEtablissement.Exists(p => p.Description != null && !string.IsNullOrEmpty(p.Description.NomCommercial) && string.Equals(p.Description.NomCommercial, nomEtablissement, StringComparison.OrdinalIgnoreCase));
                }
            }

            return existe;
        }

        /// <summary>
        /// Création d'un établissement
        /// </summary>
        /// <param name="etabAMigrer"></param>
        /// <param name="entrepriseTiersId"></param>
        /// <returns></returns>
        public static Etablissement CreerEtablissement(IEtablissementAMigrer etabAMigrer, Guid entrepriseTiersId)
        {
            // Each call generates new Ids for the establishment, its contact details and its
            // address. The description date is today's UTC date. The single Nom fills both
            // denomination and commercial name, and the establishment is marked neither principal
            // nor head office.
            return new Etablissement
            {
                Id = Guid.NewGuid(),
                Nic = etabAMigrer.Nic,
                EntrepriseTiersId = entrepriseTiersId,
                Principal = false,
                EstSiegeSocial = false,
                Coordonnees = new Coordonnees
                {
                    Id = Guid.NewGuid()
                },
                Description = new EtablissementDescription
                {
                    ADate = DateTime.UtcNow.Date,
                    Denomination = etabAMigrer.Nom,
                    NomCommercial = etabAMigrer.Nom,
                    LibelleActivite = etabAMigrer.LibelleActivite,
                    Adresse = new Adresse
                    {
                        Id = Guid.NewGuid(),
                        Pays = "FR", // Par défaut
                        LibelleAdresse = etabAMigrer.Adresse,
                        CodePostal = etabAMigrer.CodePostal,
                        Commune = etabAMigrer.Commune,
                        CodeInseeCommune = etabAMigrer.CodeInseeCommune,
                        Departement = etabAMigrer.Departement
                    }
                }
            };
        }

        /// <summary>
        /// Création d'un établissement à migrer
        /// </summary>
        /// <param name="etablissement"></param>
        /// <returns></returns>
        public static IEtablissementAMigrer CreerEtablissementAMigrer(Etablissement etablissement)
        {
            // Identifiant carries the existing Id, which TryGetValeurVariableNGUID in the base
            // copies into the NGUID value. A null establishment yields an empty entity with no Nic
            // and a default Identifiant.
            EtablissementAMigrer etablissementAMigrer = new EtablissementAMigrer();

            if (etablissement != null)
            {
                etablissementAMigrer.Nic = etablissement.Nic;
                etablissementAMigrer.Identifiant = etablissement.Id;
            }

            return etablissementAMigrer;
        }

        /// <summary>
        /// Affecte la valeur sur l'entité source
        /// </summary>
        /// <param name="entite"></param>
        /// <param name="codeDictionnaire"></param>
        /// <param name="codeVariable"></param>
        /// <param name="valeurVariable"></param>
        protected override void AffecterValeur(EtablissementAMigrer entite, string codeDictionnaire, string codeVariable, ValeurVariableDico valeurVariable)
        {
            // For any other dictionary code the entity stays empty. The base still creates it for
            // each index, so FusionnerEntitesAMigrer drops it when both Nic and Siret are empty.
            if (codeDictionnaire.EqualsIgnoreCase(LETBS))
            {
                AffecterValeurLETBS(entite, codeVariable, valeurVariable);
            }
            else if (codeDictionnaire.EqualsIgnoreCase(ETBLS))
            {
                AffecterValeurETBLS(entite, codeVariable, valeurVariable);
            }
        }

        /// <summary>
        /// Fusion des établissements à la fin de la migration
        /// </summary>
        /// <param name="entites"></param>
        /// <returns></returns>
        protected override List<IEtablissementAMigrer> FusionnerEntitesAMigrer(List<IEtablissementAMigrer> entites)
        {
            List<IEtablissementAMigrer> result = new List<IEtablissementAMigrer>();

            // Removes in place from the list that ObtenirEntitesAMigrer built, before
            // deduplication, so entities without an identifier never become the kept copy for a
            // NIC.
            entites.RemoveAll(e => string.IsNullOrEmpty(e.Nic) && string.IsNullOrEmpty(e.Siret));

            foreach (var etablissement in entites)
            {
                // The first entity with a given NIC (case-insensitive) is kept and later ones only
                // fill its gaps. For example, two rows with NIC "00012", the first with an address
                // and the second with a postal code, give one entity holding both. Order follows
                // the input dictionaries; periodic tables arrive reversed from the base.
                IEtablissementAMigrer etablissementMigrer = result.Find(e => e.Nic.EqualsIgnoreCase(etablissement.Nic));

                if (etablissementMigrer != null)
                {
                    FusionnerEtablissementAMigrer(etablissement, etablissementMigrer);
                }
                else
                {
                    result.Add(etablissement);
                }
            }

            return result;
        }

        /// <summary>
        /// Filtre variables identifiante
        /// </summary>
        /// <param name="dictionnaire"></param>
        /// <returns></returns>
        protected override Func<Variable, bool> FiltreVariablesIdentifiantes(Dictionnaire dictionnaire)
        {
            // LETBS rows are identified by either NIC or SIRET. Every other dictionary is
            // identified by SIRET only; the LETBS constant carries the same "SIRET" text used by
            // ETBLS.
            if (dictionnaire.Code.EqualsIgnoreCase(LETBS))
            {
                return variable => variable.Code.EqualsIgnoreCase(LETBS_NIC) || variable.Code.EqualsIgnoreCase(LETBS_SIRET);
            }
            else
            {
                return variable => variable.Code.EqualsIgnoreCase(LETBS_SIRET);
            }
        }

        /// <summary>
        /// Recherche de l'entité correspondante
        /// </summary>
        /// <param name="dictionnaire"></param>
        /// <param name="valeurIdentifiante"></param>
        /// <returns></returns>
        protected override Func<IEtablissementAMigrer, bool> RechercheEntiteCorrespondante(Dictionnaire dictionnaire, ValeurVariableDico valeurIdentifiante)
        {
            // The identifying value is reduced with ObtenirCodeNic, so a 14-character SIRET and a
            // 5-character NIC both yield the same five-character NIC for comparison. Values of any
            // other length reduce to null. The base keeps the first matching entity.
            return etablissement => etablissement.Nic.EqualsIgnoreCase(MigrationDPRulesBase<IEtablissementAMigrer, EtablissementAMigrer>.ObtenirCodeNic(valeurIdentifiante.Valeur.ToString()));
        }
    }
}
