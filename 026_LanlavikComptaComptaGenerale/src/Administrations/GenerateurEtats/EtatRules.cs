using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Balances;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.EtatsFinanciers;
using Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres;
using Lanlavik.Compta.ComptaGenerale.Editions.Journaux;
using Lanlavik.Compta.ComptaGenerale.Editions.SuiviDesTiers;
using Lanlavik.Compta.ComptaGenerale.Editions.TVAs;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Diagnostics;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Classe contenant les règles liées au CEtat.
    /// </summary>
    public static class EtatRules
    {
        #region CONSTANTES

        public static readonly string CstProprieteCaracteristiqueEtat = "ProprieteCaracteristiqueEtat";
        public static readonly string CstProprieteGenerationEtat = "ProprieteGenerationEtat";

        #endregion

        #region MIGRATION DE CEtat

        /// <summary>
        /// Migre un état du modèle CEditions vers le modèle de base
        /// </summary>
        public static ParamEtat MigrerCEtat(CEtat cEtat, Guid perimetreBellatroId, int domaineBellatroId, Guid perimetreUtiId, int domaineUtiId, bool migrerInfosJuridiques, List<CategorieJuridique> listeFormeJuridiqueBDD)
        {
            var etat = new ParamEtat
            {
                Code = cEtat.Code,
                PerimetreId = cEtat.Propriete == TypePropriete.IS ? perimetreBellatroId : perimetreUtiId,
                TypeEtat = cEtat.TypeEtat,
                DomaineId = cEtat.Propriete == TypePropriete.IS ? domaineBellatroId : domaineUtiId,
                Libelle = cEtat.Libelle,
                EstControleCoherence = false,
                Historiques = new List<GEHistorique>(),
                Note = new ParamNoteEtat
                {
                    Commentaire = cEtat.Commentaire,
                },
                VersionTravail = null,
                DateCreation = cEtat.DateModification,
                DateModification = cEtat.DateModification, //La date de modification n'est pas migrée, car elle est calculée automatiquement à chaque modification.

                Versions = new List<ParamVersionEtat>
                {
                    new ParamVersionEtat
                    {
                        CaracteristiqueDomaineId = Guid.NewGuid(),
                        NumeroVersion = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtatForm.NumeroVersionDefaut"),
                        //Le nom de la version de migration est codé en dur, car il ne sera jamais modifié.
                        Libelle = "V1 Migration",
                        //Toutes les versions d'état sont migrées en version officielle
                        Statut = StatutVersion.Officielle,
                        DateCreation = cEtat.DateModification,
                        DateModification = cEtat.DateModification //La date de modification n'est pas migrée, car elle est calculée automatiquement à chaque modification.
                    }
                }
            };
            // The working version and Versions[0] are the same instance, so the characteristics
            // assigned next are visible through both.
            etat.VersionTravail = etat.Versions[0];
            etat.Versions[0].CaracteristiqueEtat = MigrerCaracteristiquesEtat(cEtat, perimetreBellatroId, perimetreUtiId);
            etat.Versions[0].GenerationEtat = MigrerCaracteristiquesGenerationEtat(cEtat, perimetreBellatroId, perimetreUtiId);
            // Without legal information, both visibility lists stay null. ParamEtatVersEtat then
            // gives the built Etat a null visibility list, and FiltrerListeSurConditions treats
            // that as always visible.
            if (migrerInfosJuridiques)
            {
                if (cEtat.Propriete == TypePropriete.IS)
                {
                    // A standard report keeps its base condition as the standard list. The domain
                    // list is filled only when the user lists or condition differ from the base
                    // ones. A user report has only a domain list.
                    etat.Versions[0].ListeConditionVisibiliteStandard = MigrerCondition(cEtat, listeFormeJuridiqueBDD);
                    etat.Versions[0].ListeConditionVisibiliteDomaine = MigrerConditionPersonnalisee(cEtat, listeFormeJuridiqueBDD);
                }
                else
                {
                    etat.Versions[0].ListeConditionVisibiliteDomaine = MigrerConditionEtatUti(cEtat, listeFormeJuridiqueBDD);
                }
            }
            return etat;
        }

        /// <summary>
        /// Transform un paramEtat en Etat
        /// </summary>
        public static Etat ParamEtatVersEtat(ParamEtat paramEtat, string numeroVersion)
        {
            // First throws InvalidOperationException when no version has this number. The
            // comparison is exact and case-sensitive.
            var prametrageVersion = paramEtat.Versions.First(version => version.NumeroVersion.Equals(numeroVersion));

            var etat = new Etat { PerimetreId = paramEtat.PerimetreId, Code = paramEtat.Code, Libelle = paramEtat.Libelle, TypeEtat = paramEtat.TypeEtat, Version = new VersionEtat { NumeroVersion = prametrageVersion.NumeroVersion, Libelle = prametrageVersion.Libelle, DateCreation = prametrageVersion.DateCreation, DateModification = prametrageVersion.DateModification, Statut = prametrageVersion.Statut } };

            if (prametrageVersion.ListeEtatForme != null)
            {
                // This copies the list into a new one, so adding or removing forms on the Etat
                // does not change the settings version. The EtatForme items themselves are shared
                // between both objects.
                etat.Version.ListeEtatForme = new List<EtatForme>(prametrageVersion.ListeEtatForme);
            }
            else
            {
                etat.Version.ListeEtatForme = null;
            }
            foreach (var caracteristique in prametrageVersion.CaracteristiqueEtat)
            {
                if (!EstLigneProprieteEtatTitre(caracteristique.ProprieteCaracteristique, caracteristique.TypeEnum))
                {
                    // The cast only works because every line in CaracteristiqueEtat carries a
                    // ProprieteCaracteristiqueEtat value. Title lines are skipped first. A line
                    // whose property was turned into its name by
                    // TransformerProprietesHorsValeurDomaine would throw here.
                    switch ((ProprieteCaracteristiqueEtat)caracteristique.ProprieteCaracteristique)
                    {
                        case ProprieteCaracteristiqueEtat.NbAnnees:
                            // The boxed value must be an int (MigrerCaracteristiqueNbAnnee stores
                            // an int). If it is null, the cast to int? gives null. A boxed short
                            // or long would throw InvalidCastException.
                            etat.Version.NbAnnees = caracteristique.ValeurDomaine == null ? (int?)caracteristique.ValeurStandard : (int?)caracteristique.ValeurDomaine;
                            break;
                        case ProprieteCaracteristiqueEtat.Millesime:
                            etat.Version.Millesime = caracteristique.ValeurDomaine == null ? caracteristique.ValeurStandard as string : caracteristique.ValeurDomaine as string;
                            break;
                        case ProprieteCaracteristiqueEtat.DroitModule:
                            etat.Version.ListeDroitModule = caracteristique.ValeurDomaine == null ? caracteristique.ValeurStandard as List<string> : caracteristique.ValeurDomaine as List<string>;
                            break;
                        case ProprieteCaracteristiqueEtat.LibelleSommaire:
                            etat.Version.LibelleSommaire = caracteristique.ValeurDomaine == null ? caracteristique.ValeurStandard as string : caracteristique.ValeurDomaine as string;
                            break;
                        case ProprieteCaracteristiqueEtat.EstActif:
                            // Boolean and form lines are unboxed directly, so a line where both
                            // ValeurDomaine and ValeurStandard are null throws here. The string
                            // and list lines use "as" and give null instead. The same rule applies
                            // to the boolean generation lines below.
                            etat.Version.EstActif = caracteristique.ValeurDomaine == null ? (bool)caracteristique.ValeurStandard : (bool)caracteristique.ValeurDomaine;
                            break;
                        case ProprieteCaracteristiqueEtat.EstUtilisableCompta:
                            etat.Version.EstUtilisableCompta = caracteristique.ValeurDomaine == null ? (bool)caracteristique.ValeurStandard : (bool)caracteristique.ValeurDomaine;
                            break;
                        case ProprieteCaracteristiqueEtat.EstUtilisableCollaboratif:
                            etat.Version.EstUtilisableCollaboratif = caracteristique.ValeurDomaine == null ? (bool)caracteristique.ValeurStandard : (bool)caracteristique.ValeurDomaine;
                            break;
                        case ProprieteCaracteristiqueEtat.FormeHautDoc:
                            etat.Version.FormeHautDoc = caracteristique.ValeurDomaine == null ? (IdentifiantForme)caracteristique.ValeurStandard : (IdentifiantForme)caracteristique.ValeurDomaine;
                            break;
                        case ProprieteCaracteristiqueEtat.FormeBasDoc:
                            etat.Version.FormeBasDoc = caracteristique.ValeurDomaine == null ? (IdentifiantForme)caracteristique.ValeurStandard : (IdentifiantForme)caracteristique.ValeurDomaine;
                            break;
                        case ProprieteCaracteristiqueEtat.Image1:
                            etat.Version.Image1 = caracteristique.ValeurDomaine == null ? caracteristique.ValeurStandard as string : caracteristique.ValeurDomaine as string;
                            break;
                        case ProprieteCaracteristiqueEtat.Image2:
                            etat.Version.Image2 = caracteristique.ValeurDomaine == null ? caracteristique.ValeurStandard as string : caracteristique.ValeurDomaine as string;
                            break;
                        case ProprieteCaracteristiqueEtat.EstUtiliserLibellesParticuliers:
                            etat.Version.EstUtilisationLibellesParticuliers = caracteristique.ValeurDomaine == null ? (bool)caracteristique.ValeurStandard : (bool)caracteristique.ValeurDomaine;
                            break;
                        case ProprieteCaracteristiqueEtat.FichierAide:
                            etat.Version.FichierAide = caracteristique.ValeurDomaine == null ? caracteristique.ValeurStandard as string : caracteristique.ValeurDomaine as string;
                            break;
                    }
                }
            }

            foreach (var ligne in prametrageVersion.GenerationEtat)
            {
                if (!EstLigneProprieteEtatTitre(ligne.ProprieteCaracteristique, ligne.TypeEnum))
                {
                    switch ((ProprieteGenerationEtat)ligne.ProprieteCaracteristique)
                    {
                        case ProprieteGenerationEtat.EstExtraComptable:
                            etat.Version.EstExtraComptable = ligne.ValeurDomaine == null ? (bool)ligne.ValeurStandard : (bool)ligne.ValeurDomaine;
                            break;
                        case ProprieteGenerationEtat.EstNecessiteVisa:
                            etat.Version.EstNecessiteVisa = ligne.ValeurDomaine == null ? (bool)ligne.ValeurStandard : (bool)ligne.ValeurDomaine;
                            break;
                        case ProprieteGenerationEtat.EstMultidestinataire:
                            etat.Version.EstMultidestinataires = ligne.ValeurDomaine == null ? (bool)ligne.ValeurStandard : (bool)ligne.ValeurDomaine;
                            break;
                        case ProprieteGenerationEtat.QualiteDefautId:
                            // The three enum-valued generation lines fall back to a default only
                            // when both values are null. Otherwise the domain value wins over the
                            // standard one. For example, standard Brouillon with domain null gives
                            // Brouillon, and both null gives Normal.
                            etat.Version.QualiteImpressionDefaut = ligne.ValeurStandard == null && ligne.ValeurDomaine == null ? QualiteImpression.Normal : ligne.ValeurDomaine == null ? (QualiteImpression)ligne.ValeurStandard : (QualiteImpression)ligne.ValeurDomaine;
                            break;
                        case ProprieteGenerationEtat.ClasseEcriId:
                            etat.Version.ClasseEdition = ligne.ValeurStandard == null && ligne.ValeurDomaine == null ? ClasseEcritureEtat.Toutes : ligne.ValeurDomaine == null ? (ClasseEcritureEtat)ligne.ValeurStandard : (ClasseEcritureEtat)ligne.ValeurDomaine;
                            break;
                        case ProprieteGenerationEtat.GenerationAtelierId:
                            etat.Version.ModeGenerationAtelier = ligne.ValeurStandard == null && ligne.ValeurDomaine == null ? ModeGeneration.Ne_Pas_Generer : ligne.ValeurDomaine == null ? (ModeGeneration)ligne.ValeurStandard : (ModeGeneration)ligne.ValeurDomaine;
                            break;
                        case ProprieteGenerationEtat.PdfGedRepertoire:
                            etat.Version.RepertoirePdfGed = ligne.ValeurDomaine == null ? ligne.ValeurStandard as string : ligne.ValeurDomaine as string;
                            break;
                        case ProprieteGenerationEtat.PdfGedFichier:
                            etat.Version.FichierPdfGed = ligne.ValeurDomaine == null ? ligne.ValeurStandard as string : ligne.ValeurDomaine as string;
                            break;
                        case ProprieteGenerationEtat.CopiePdfId:
                            etat.Version.CopiePdf = ligne.ValeurStandard == null && ligne.ValeurDomaine == null ? ModeGeneration.Ne_Pas_Generer : ligne.ValeurDomaine == null ? (ModeGeneration)ligne.ValeurStandard : (ModeGeneration)ligne.ValeurDomaine;
                            break;
                        case ProprieteGenerationEtat.FichierExcel:
                            etat.Version.FichierExcel = ligne.ValeurDomaine == null ? ligne.ValeurStandard as string : ligne.ValeurDomaine as string;
                            break;
                        case ProprieteGenerationEtat.EstFichierExcelModifiable:
                            etat.Version.EstFichierExcelModifiable = ligne.ValeurDomaine == null ? (bool)ligne.ValeurStandard : (bool)ligne.ValeurDomaine;
                            break;
                    }
                }

                // This block runs once for each generation line, so the visibility list is
                // assigned only when GenerationEtat has at least one entry. The domain list wins
                // whenever it has at least one element; otherwise the standard list is used, even
                // if that one is null.
                if (prametrageVersion.ListeConditionVisibiliteDomaine.IsNullOrEmpty())
                {
                    etat.Version.ListeConditionVisibilite = prametrageVersion.ListeConditionVisibiliteStandard;
                }
                else
                {
                    etat.Version.ListeConditionVisibilite = prametrageVersion.ListeConditionVisibiliteDomaine;
                }
            }

            return etat;
        }

        public static Etat CEtatVersEtat(CEtat cEtat, Guid perimetreBellatroId, int domaineBellatroId, Guid perimetreUtiId, int domaineUtiId, List<CategorieJuridique> listeFormeJuridique)
        {
            // Legal information is not migrated here (false), so the resulting Etat has no
            // visibility condition. The version is looked up by the same resource key used in
            // MigrerCEtat, and the two must stay equal or the First call in ParamEtatVersEtat
            // throws.
            var paramEtat = MigrerCEtat(cEtat, perimetreBellatroId, domaineBellatroId, perimetreUtiId, domaineUtiId, false, listeFormeJuridique);
            var etat = ParamEtatVersEtat(paramEtat, ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtatForm.NumeroVersionDefaut"));
            return etat;
        }

        /// <summary>
        /// Permet de migrer les caractéristiques propres à un état.
        /// </summary>
        private static List<ParamCaracteristiqueEtat> MigrerCaracteristiquesEtat(CEtat cEtat, Guid perimetreBellatroId, Guid perimetreUtiId)
        {

            var listeCaracteristiques = new List<ParamCaracteristiqueEtat>();
            var etatStd = cEtat.Propriete == TypePropriete.IS;

            // Nombre d'années
            listeCaracteristiques.Add(MigrerCaracteristiqueNbAnnee(cEtat.NbAnnee, etatStd));

            // Millésime
            listeCaracteristiques.Add(MigrerCaracteristiqueMillesime(cEtat.Millesime, etatStd));

            // DroitsModules
            listeCaracteristiques.Add(MigrerCaracteristiqueDroitsModules(cEtat.DroitModule, etatStd));

            // EstActif
            listeCaracteristiques.Add(InitialiserCaracteristiqueEstActif(cEtat.EstActif, etatStd));

            // EstUtilisableCompta
            listeCaracteristiques.Add(InitialiserCaractertistiqueEstUtilisableCompta(etatStd));

            // EstUtilisableCollaboratif
            listeCaracteristiques.Add(InitialiserCaracteristiqueEstUtilisableCollaboratif(etatStd));

            // CodeDefautId
            listeCaracteristiques.Add(MigrerCaracteristiqueCodeFormeHautDoc(cEtat, perimetreBellatroId, perimetreUtiId, etatStd));

            // CodeDefautId
            listeCaracteristiques.Add(MigrerCaracteristiqueCodeFormeBasDoc(cEtat, perimetreBellatroId, perimetreUtiId, etatStd));

            // Image1
            listeCaracteristiques.Add(MigrerCaracteristiqueImage1(cEtat, etatStd));

            // Image2
            listeCaracteristiques.Add(MigrerCaracteristiqueImage2(cEtat, etatStd));

            //EstUtiliseLibParticulier
            listeCaracteristiques.Add(MigrerCaracteristiqueEstUtiliseLibParticulier(cEtat, etatStd));

            //FichierAide
            listeCaracteristiques.Add(InitialiserCaracteristiqueFichierAide());

            //LibelleSommaire
            listeCaracteristiques.Add(MigrerCaracteristiqueLibSommaire(cEtat, etatStd));

            return listeCaracteristiques;
        }

        /// <summary>
        /// Migre et gère la caractéristique NbAnnee
        /// </summary>
        /// <param name="nbAnnee">seuil d'années</param>
        /// <param name="estEtatStd">est un état du domaine standard</param>
        private static ParamCaracteristiqueEtat MigrerCaracteristiqueNbAnnee(short? nbAnnee, bool estEtatStd)
        {
            var carNbAnnee = new ParamCaracteristiqueEtat() { EstModifiablePourDomaine = true, ProprieteCaracteristique = ProprieteCaracteristiqueEtat.NbAnnees, TypeEnum = CstProprieteCaracteristiqueEtat };
            // Null and 0 both mean "not set" and leave both values null. Any other count goes to
            // the standard value for a standard report and to the domain value otherwise. For
            // example, 3 on a standard report gives ValeurStandard = 3.
            if (nbAnnee.HasValue && nbAnnee != 0)
            {
                // The value is stored as an int, not a short, because ParamEtatVersEtat unboxes it
                // as int?.
                var nb = Convert.ToInt32(nbAnnee.Value, CultureInfo.CurrentCulture);
                if (estEtatStd)
                {
                    carNbAnnee.ValeurStandard = nb;
                }
                else
                {
                    carNbAnnee.ValeurDomaine = nb;
                }
            }
            return carNbAnnee;
        }

        /// <summary>
        /// Migre et gère la caractéristique Millesime
        /// </summary>
        /// <param name="millesime">mot clé GINGER pour lancement de l'impression</param>
        /// <param name="estEtatStd">est un état du domaine standard</param>
        private static ParamCaracteristiqueEtat MigrerCaracteristiqueMillesime(string millesime, bool estEtatStd)
        {
            return new ParamCaracteristiqueEtat() { EstModifiablePourDomaine = true, ProprieteCaracteristique = ProprieteCaracteristiqueEtat.Millesime, ValeurDomaine = (estEtatStd ? null : millesime), ValeurStandard = (estEtatStd ? millesime : null), TypeEnum = CstProprieteCaracteristiqueEtat };
        }

        /// <summary>
        /// Migre et gère la caractéristique DroitModule
        /// </summary>
        /// <param name="droitModule">liste des fonctionnalités accédant à cet état séparées par des ";"</param>
        /// <param name="estEtatStd">est un état du domaine standard</param>
        private static ParamCaracteristiqueEtat MigrerCaracteristiqueDroitsModules(string droitModule, bool estEtatStd)
        {
            return new ParamCaracteristiqueEtat
            {
                EstModifiablePourDomaine = true,
                ProprieteCaracteristique = ProprieteCaracteristiqueEtat.DroitModule,
                ValeurDomaine = (estEtatStd || droitModule == null ? null : droitModule.Split(';').ToList()),
                ValeurStandard = (!estEtatStd || droitModule == null ? null : droitModule.Split(';').ToList()),
                TypeEnum = CstProprieteCaracteristiqueEtat
            };
        }

        /// <summary>
        /// Migre et gère la caractéristique EstActif
        /// </summary>
        /// <param name="estActif">Est visible dans l'arbre d'éditions de gestion</param>
        /// <param name="estEtatStd">est un état du domaine standard</param>
        private static ParamCaracteristiqueEtat InitialiserCaracteristiqueEstActif(bool estActif, bool estEtatStd)
        {
            return new ParamCaracteristiqueEtat
            {
                EstModifiablePourDomaine = true,
                ProprieteCaracteristique = ProprieteCaracteristiqueEtat.EstActif,
                ValeurDomaine = (estEtatStd ? (bool?)null : estActif),
                ValeurStandard = (estEtatStd ? estActif : (bool?)null),
                TypeEnum = CstProprieteCaracteristiqueEtat
            };
        }

        /// <summary>
        /// Migre et gère la caractéristique EstUtilisableCompta
        /// </summary>
        /// <param name="estEtatStd">est un état du domaine standard</param>
        private static ParamCaracteristiqueEtat InitialiserCaractertistiqueEstUtilisableCompta(bool estEtatStd)
        {
            return new ParamCaracteristiqueEtat
            {
                EstModifiablePourDomaine = true,
                ProprieteCaracteristique = ProprieteCaracteristiqueEtat.EstUtilisableCompta,
                ValeurDomaine = (estEtatStd ? (bool?)null : true),
                ValeurStandard = (estEtatStd ? true : (bool?)null),
                TypeEnum = CstProprieteCaracteristiqueEtat
            };
        }

        /// <summary>
        /// Migre et gère la caractéristique EstUtilisableCollaboratif
        /// </summary>
        /// <param name="estEtatStd">est un état du domaine standard</param>
        private static ParamCaracteristiqueEtat InitialiserCaracteristiqueEstUtilisableCollaboratif(bool estEtatStd)
        {
            return new ParamCaracteristiqueEtat
            {
                EstModifiablePourDomaine = true,
                ProprieteCaracteristique = ProprieteCaracteristiqueEtat.EstUtilisableCollaboratif,
                ValeurDomaine = (estEtatStd ? (bool?)null : false),
                ValeurStandard = (estEtatStd ? false : (bool?)null),
                TypeEnum = CstProprieteCaracteristiqueEtat
            };
        }

        /// <summary>
        /// Migre et gère la caractéristique Forme Haut Doc
        /// </summary>
        /// <param name="cEtat">CEtat en cours</param>
        /// <param name="perimetreBellatroId">ID du périmètre standard</param>
        /// <param name="perimetreUtiId">ID du périmètre utilisateur</param>
        /// <param name="estEtatStd">est un état du domaine standard</param>
        private static ParamCaracteristiqueEtat MigrerCaracteristiqueCodeFormeHautDoc(CEtat cEtat, Guid perimetreBellatroId, Guid perimetreUtiId, bool estEtatStd)
        {
            return new ParamCaracteristiqueEtat
            {
                EstModifiablePourDomaine = true,
                ProprieteCaracteristique = ProprieteCaracteristiqueEtat.FormeHautDoc,
                TypeEnum = CstProprieteCaracteristiqueEtat,
                ValeurDomaine = MigrerFormeStructure(cEtat.FormeStructHDu, perimetreBellatroId, perimetreUtiId),
                ValeurStandard = (estEtatStd ? MigrerFormeStructure(cEtat.FormeStructHD, perimetreBellatroId, perimetreUtiId) : null)
            };
        }

        /// <summary>
        /// Migre et gère la caractéristique Forme Bas Doc
        /// </summary>
        /// <param name="cEtat">CEtat en cours</param>
        /// <param name="perimetreBellatroId">ID du périmètre standard</param>
        /// <param name="perimetreUtiId">ID du périmètre utilisateur</param>
        /// <param name="estEtatStd">est un état du domaine standard</param>
        private static ParamCaracteristiqueEtat MigrerCaracteristiqueCodeFormeBasDoc(CEtat cEtat, Guid perimetreBellatroId, Guid perimetreUtiId, bool estEtatStd)
        {
            return new ParamCaracteristiqueEtat
            {
                EstModifiablePourDomaine = true,
                ProprieteCaracteristique = ProprieteCaracteristiqueEtat.FormeBasDoc,
                TypeEnum = CstProprieteCaracteristiqueEtat,
                ValeurDomaine = MigrerFormeStructure(cEtat.FormeStructBDu, perimetreBellatroId, perimetreUtiId),
                ValeurStandard = (estEtatStd ? MigrerFormeStructure(cEtat.FormeStructBD, perimetreBellatroId, perimetreUtiId) : null)
            };
        }

        /// <summary>
        /// Migre et gère la caractéristique Image1
        /// </summary>
        /// <param name="cEtat">CEtat en cours</param>
        /// <param name="estEtatStd">est un état du domaine standard</param>
        private static ParamCaracteristiqueEtat MigrerCaracteristiqueImage1(CEtat cEtat, bool estEtatStd)
        {
            var carImage1 = new ParamCaracteristiqueEtat() { EstModifiablePourDomaine = true, ProprieteCaracteristique = ProprieteCaracteristiqueEtat.Image1, ValeurStandard = (estEtatStd ? cEtat.Image1 : null), TypeEnum = CstProprieteCaracteristiqueEtat };

            // A user report always copies the user image into the domain value. A standard report
            // does so only when the user image differs from the base one. The comparison is
            // ordinal string equality.
            if (!estEtatStd || cEtat.Image1 != cEtat.Image1Util) // On ajoutera dans les utilisateurs s'il y a une personnalisation 
            {
                carImage1.ValeurDomaine = cEtat.Image1Util;
            }
            return carImage1;
        }

        /// <summary>
        /// Migre et gère la caractéristique Image2
        /// </summary>
        /// <param name="cEtat">CEtat en cours</param>
        /// <param name="estEtatStd">est un état du domaine standard</param>
        private static ParamCaracteristiqueEtat MigrerCaracteristiqueImage2(CEtat cEtat, bool estEtatStd)
        {
            var carImage2 = new ParamCaracteristiqueEtat() { EstModifiablePourDomaine = true, ProprieteCaracteristique = ProprieteCaracteristiqueEtat.Image2, ValeurStandard = (estEtatStd ? cEtat.Image2 : null), TypeEnum = CstProprieteCaracteristiqueEtat };

            if (!estEtatStd || cEtat.Image2 != cEtat.Image2Util) // On ajoutera dans les utilisateurs s'il y a une personnalisation 
            {
                carImage2.ValeurDomaine = cEtat.Image2Util;
            }
            return carImage2;
        }

        /// <summary>
        /// Migre et gère la caractéristique EstUtiliserLibellesParticuliers
        /// </summary>
        /// <param name="cEtat">CEtat en cours</param>
        /// <param name="estEtatStd">est un état du domaine standard</param>
        private static ParamCaracteristiqueEtat MigrerCaracteristiqueEstUtiliseLibParticulier(CEtat cEtat, bool estEtatStd)
        {
            var cAEstUtilisationLibellesParticuliers = new ParamCaracteristiqueEtat
            {
                EstModifiablePourDomaine = true,
                ProprieteCaracteristique = ProprieteCaracteristiqueEtat.EstUtiliserLibellesParticuliers,
                ValeurStandard = (estEtatStd ? cEtat.EstUtiliseLibelleParticulier : (bool?)null),
                TypeEnum = CstProprieteCaracteristiqueEtat
            };

            // For a standard report, an unchanged user value leaves the domain value null, so the
            // standard value applies. In every other case the user value is written as the domain
            // value, even when it is null.
            if (estEtatStd && cEtat.EstUtiliseLibelleParticulierUtil == cEtat.EstUtiliseLibelleParticulier) // On ajoutera dans les utilisateurs s'il y a une personnalisation 
            {
                return cAEstUtilisationLibellesParticuliers;
            }
            cAEstUtilisationLibellesParticuliers.ValeurDomaine = cEtat.EstUtiliseLibelleParticulierUtil;
            return cAEstUtilisationLibellesParticuliers;
        }

        /// <summary>
        /// Migre et gère la caractéristique FichierAide
        /// </summary>
        private static ParamCaracteristiqueEtat InitialiserCaracteristiqueFichierAide()
        {
            return new ParamCaracteristiqueEtat { EstModifiablePourDomaine = true, ProprieteCaracteristique = ProprieteCaracteristiqueEtat.FichierAide, ValeurDomaine = null, ValeurStandard = null, TypeEnum = CstProprieteCaracteristiqueEtat };
        }

        /// <summary>
        /// Migre et gère la caractéristique LibelleSommaire
        /// </summary>
        /// <param name="cEtat">CEtat en cours</param>
        /// <param name="estEtatStd">est un état du domaine standard</param>
        private static ParamCaracteristiqueEtat MigrerCaracteristiqueLibSommaire(CEtat cEtat, bool estEtatStd)
        {
            var cALibelleSommaire = new ParamCaracteristiqueEtat() { EstModifiablePourDomaine = true, ProprieteCaracteristique = ProprieteCaracteristiqueEtat.LibelleSommaire, ValeurStandard = (estEtatStd) ? cEtat.LibelleSommaire : null, TypeEnum = CstProprieteCaracteristiqueEtat };

            if (estEtatStd && cEtat.LibelleSommaireUtil == cEtat.LibelleSommaire) // On ajoutera dans les utilisateurs s'il y a une personnalisation 
            {
                return cALibelleSommaire;
            }
            cALibelleSommaire.ValeurDomaine = cEtat.LibelleSommaireUtil;
            return cALibelleSommaire;
        }

        /// <summary>
        /// Permet de migrer les caractéristiques de génération propres à un état.
        /// </summary>
        private static List<ParamCaracteristiqueEtat> MigrerCaracteristiquesGenerationEtat(CEtat cEtat, Guid perimetreBellatroId, Guid perimetreUtiId)
        {
            var listeCaracteristiques = new List<ParamCaracteristiqueEtat>();
            var estEtatStd = cEtat.Propriete == TypePropriete.IS;
            #region Impression à la demande

            // EstExtraComptable
            listeCaracteristiques.Add(MigrerCaracteristiqueEstExtraComptable(cEtat.EstExtraComptable, estEtatStd));

            // EstNecessiteVisa
            listeCaracteristiques.Add(MigrerCaracteristiqueEstNecessiteVisa(cEtat.EstNecessiteVisa, estEtatStd));

            // EstMultiDestinataire
            listeCaracteristiques.Add(InitialiserCaracteristiqueEstMultiDestinataire(estEtatStd));

            // QualiteDefautId
            listeCaracteristiques.Add(MigrerCaracteristiqueQualiteDefautId(cEtat, estEtatStd));

            // ClasseEcriId
            listeCaracteristiques.Add(MigrerCaracteristiqueClasseEcriId(cEtat, estEtatStd));

            #endregion Impression à la demande

            #region Etat automatique

            // GenerationAtelierId
            listeCaracteristiques.Add(MigrerCaracteristiqueGenerationAtelierId(cEtat.GenerationAtelierId, perimetreBellatroId, perimetreUtiId, estEtatStd));

            #endregion Etat automatique

            #region PDF dans la GED

            listeCaracteristiques.AddRange(MigrerCaracteristiquePdfGed(cEtat));

            // CopieGEDPDFId
            listeCaracteristiques.Add(MigrerCaracteristiqueCopiePdfId(cEtat, estEtatStd));

            #endregion PDF dans la GED

            #region Etat excel

            // FichierExcel
            listeCaracteristiques.Add(MigrerCaracteristiqueFichierExcel(cEtat, estEtatStd));

            // EstFichierExcelModifiable
            listeCaracteristiques.Add(MigrerCaracteristiqueEstFichierExcelModifiable(!cEtat.EstFichierExcelNonModifUtil, estEtatStd));

            #endregion Etat excel

            return listeCaracteristiques;
        }

        /// <summary>
        /// Migre et gère la caractéristique EstExtraComptable
        /// </summary>
        /// <param name="estExtraComptable">Extracomptable</param>
        /// <param name="estEtatStd">est un état du domaine standard</param>
        private static ParamCaracteristiqueEtat MigrerCaracteristiqueEstExtraComptable(bool? estExtraComptable, bool estEtatStd)
        {
            var carEstExtraComptable = new ParamCaracteristiqueEtat { EstModifiablePourDomaine = true, ProprieteCaracteristique = ProprieteGenerationEtat.EstExtraComptable, TypeEnum = CstProprieteGenerationEtat };

            if (estEtatStd)
            {
                // A missing legacy flag is stored as false rather than null. This keeps the
                // unboxing in ParamEtatVersEtat from hitting two null values.
                carEstExtraComptable.ValeurStandard = estExtraComptable.HasValue ? estExtraComptable : false;
            }
            else
            {
                carEstExtraComptable.ValeurDomaine = estExtraComptable.HasValue ? estExtraComptable : false;
            }

            return carEstExtraComptable;
        }

        /// <summary>
        /// Migre et gère la caractéristique EstNecessiteVisa
        /// </summary>
        /// <param name="estNecessiteVisa">Nécessité de Visa</param>
        /// <param name="estEtatStd">est un état du domaine standard</param>
        private static ParamCaracteristiqueEtat MigrerCaracteristiqueEstNecessiteVisa(bool? estNecessiteVisa, bool estEtatStd)
        {
            var carEstNecessiteVisa = new ParamCaracteristiqueEtat { EstModifiablePourDomaine = true, ProprieteCaracteristique = ProprieteGenerationEtat.EstNecessiteVisa, TypeEnum = CstProprieteGenerationEtat };

            if (estEtatStd)
            {
                carEstNecessiteVisa.ValeurStandard = estNecessiteVisa.HasValue ? estNecessiteVisa : false;
            }
            else
            {
                carEstNecessiteVisa.ValeurDomaine = estNecessiteVisa.HasValue ? estNecessiteVisa : false;
            }

            return carEstNecessiteVisa;
        }

        private static ParamCaracteristiqueEtat InitialiserCaracteristiqueEstMultiDestinataire(bool estEtatStd)
        {
            return new ParamCaracteristiqueEtat
            {
                EstModifiablePourDomaine = true,
                ProprieteCaracteristique = ProprieteGenerationEtat.EstMultidestinataire,
                ValeurDomaine = (estEtatStd ? (bool?)null : false),
                ValeurStandard = (estEtatStd ? false : (bool?)null),
                TypeEnum = CstProprieteGenerationEtat
            };
        }

        /// <summary>
        /// Migre et gère la caractéristique QualiteImpressionDefaut
        /// </summary>
        /// <param name="cEtat">CEtat en cours</param>
        private static ParamCaracteristiqueEtat MigrerCaracteristiqueQualiteDefautId(CEtat cEtat, bool estEtatStd)
        {
            var carQualiteImpression = new ParamCaracteristiqueEtat { EstModifiablePourDomaine = true, ProprieteCaracteristique = ProprieteGenerationEtat.QualiteDefautId, ValeurStandard = (estEtatStd) ? MigrerQualiteImpression(cEtat.Qualite) : null, TypeEnum = CstProprieteGenerationEtat };

            // A standard report with the same base and user quality keeps only the standard value.
            // Otherwise the user quality is converted and stored as the domain value, and it may
            // be null if the code is not recognised.
            if (estEtatStd && cEtat.Qualite == cEtat.QualiteUtil) // On ajoutera dans les utilisateurs s'il y a une personnalisation 
            {
                return carQualiteImpression;
            }
            carQualiteImpression.ValeurDomaine = MigrerQualiteImpression(cEtat.QualiteUtil);
            return carQualiteImpression;
        }

        /// <summary>
        /// Migre et gère la caractéristique ClasseEcriId
        /// </summary>
        /// <param name="cEtat">CEtat en cours</param>
        private static ParamCaracteristiqueEtat MigrerCaracteristiqueClasseEcriId(CEtat cEtat, bool estEtatStd)
        {
            var carClasseEcritureId = new ParamCaracteristiqueEtat { EstModifiablePourDomaine = true, ProprieteCaracteristique = ProprieteGenerationEtat.ClasseEcriId, ValeurStandard = (estEtatStd) ? MigrerClasseEcriture(cEtat.ClasseEcriture) : null, TypeEnum = CstProprieteGenerationEtat };

            if (estEtatStd && cEtat.ClasseEcriture == cEtat.ClasseEcritureUtil) // On ajoutera dans les utilisateurs s'il y a une personnalisation 
            {
                return carClasseEcritureId;
            }
            carClasseEcritureId.ValeurDomaine = MigrerClasseEcriture(cEtat.ClasseEcritureUtil);
            return carClasseEcritureId;
        }

        /// <summary>
        /// Migre et gère la caractéristique GenerationAtelierId
        /// </summary>
        /// <param name="generationAtelierId">Génération Atelier</param>
        /// <param name="perimetreBellatroId">Périmètre standard</param>
        /// <param name="perimetreUtiId">Périmètre utilisateur</param>
        /// <param name="estEtatStd">est un état du domaine standard</param>
        private static ParamCaracteristiqueEtat MigrerCaracteristiqueGenerationAtelierId(short generationAtelierId, Guid perimetreBellatroId, Guid perimetreUtiId, bool estEtatStd)
        {
            var carGenerationAtelier = new ParamCaracteristiqueEtat { EstModifiablePourDomaine = true, ProprieteCaracteristique = ProprieteGenerationEtat.GenerationAtelierId, TypeEnum = CstProprieteGenerationEtat };

            // For a standard report the domain value is set only when the two perimeters differ.
            // When both perimeter ids are equal, the line carries no value at all, and
            // ParamEtatVersEtat then falls back to Ne_Pas_Generer.
            if (!estEtatStd || !perimetreBellatroId.IsEqual(perimetreUtiId)) // On ajoutera dans les utilisateurs s'il y a une personnalisation 
            {
                carGenerationAtelier.ValeurDomaine = MigrerModeGeneration(generationAtelierId);
            }
            return carGenerationAtelier;
        }

        private static List<ParamCaracteristiqueEtat> MigrerCaracteristiquePdfGed(CEtat cEtat)
        {
            var listePdf = new List<ParamCaracteristiqueEtat>
            {
                new ParamCaracteristiqueEtat{EstModifiablePourDomaine = true, ProprieteCaracteristique = ProprieteGenerationEtat.PdfGedRepertoire, ValeurDomaine = cEtat.RepertoireGEDPDFUtil, TypeEnum = CstProprieteGenerationEtat},
                new ParamCaracteristiqueEtat{EstModifiablePourDomaine = true, ProprieteCaracteristique = ProprieteGenerationEtat.PdfGedFichier, ValeurDomaine = null, TypeEnum = CstProprieteGenerationEtat}
            };
            return listePdf;
        }

        /// <summary>
        /// Migre et gère la caractéristique CopiePdfId
        /// </summary>
        /// <param name="cEtat">CEtat en cours</param>
        private static ParamCaracteristiqueEtat MigrerCaracteristiqueCopiePdfId(CEtat cEtat, bool estEtatStd)
        {
            var carcCopiePdfId = new ParamCaracteristiqueEtat { EstModifiablePourDomaine = true, ProprieteCaracteristique = ProprieteGenerationEtat.CopiePdfId, ValeurDomaine = (estEtatStd || cEtat.CopieGEDPDFUtil == null) ? (ModeGeneration?)null : MigrerModeGeneration(cEtat.CopieGEDPDFUtil.Value), ValeurStandard = (estEtatStd && cEtat.CopieGEDPDFUtil != null) ? MigrerModeGeneration(cEtat.CopieGEDPDFUtil.Value) : ModeGeneration.Ne_Pas_Generer, TypeEnum = CstProprieteGenerationEtat };
            return carcCopiePdfId;
        }

        /// <summary>
        /// Migre et gère la caractéristique FichierExcel
        /// </summary>
        /// <param name="cEtat">CEtat en cours</param>
        /// <param name="estEtatStd">est un état du domaine standard</param>
        private static ParamCaracteristiqueEtat MigrerCaracteristiqueFichierExcel(CEtat cEtat, bool estEtatStd)
        {
            var ceFichierExcel = new ParamCaracteristiqueEtat { EstModifiablePourDomaine = true, ProprieteCaracteristique = ProprieteGenerationEtat.FichierExcel, ValeurStandard = (estEtatStd) ? cEtat.FichierExcel : null, TypeEnum = CstProprieteGenerationEtat };

            if (estEtatStd && cEtat.FichierExcel == cEtat.FichierExcelUtil) // On ajoutera dans les utilisateurs s'il y a une personnalisation 
            {
                return ceFichierExcel;
            }
            ceFichierExcel.ValeurDomaine = cEtat.FichierExcelUtil;
            return ceFichierExcel;
        }
        /// <summary>
        /// Migre et gère la caractéristique EstFichierExcelModifiable
        /// </summary>
        /// <param name="estFichierExcelModifiable">EstFichierExcelModifiable</param>
        /// <param name="estEtatStd">est un état du domaine standard</param>
        private static ParamCaracteristiqueEtat MigrerCaracteristiqueEstFichierExcelModifiable(bool? estFichierExcelModifiable, bool estEtatStd)
        {
            return new ParamCaracteristiqueEtat
            {
                EstModifiablePourDomaine = true,
                ProprieteCaracteristique = ProprieteGenerationEtat.EstFichierExcelModifiable,
                ValeurDomaine = (estEtatStd ? (bool?)null : estFichierExcelModifiable),
                ValeurStandard = (estEtatStd ? estFichierExcelModifiable : (bool?)null),
                TypeEnum = CstProprieteGenerationEtat
            };
        }

        /// <summary>
        /// Transforme une valeur numérique en enum ModeGeneration.
        /// </summary>
        private static ModeGeneration MigrerModeGeneration(short generationAtelierId)
        {
            ModeGeneration modeGeneration;
            switch (generationAtelierId)
            {
                case 0:
                    modeGeneration = ModeGeneration.Ne_Pas_Generer;
                    break;
                case 1:
                    modeGeneration = ModeGeneration.Generation_Possible;
                    break;
                case 2:
                    modeGeneration = ModeGeneration.Generation_Necessaire;
                    break;
                // Any code other than 0, 1 or 2 falls back to Ne_Pas_Generer instead of failing.
                // Negative codes do the same.
                default:
                    modeGeneration = ModeGeneration.Ne_Pas_Generer;
                    break;
            }

            return modeGeneration;
        }

        /// <summary>
        /// Transforme une chaîne de caractère en enum QualiteImpression
        /// </summary>
        public static QualiteImpression? MigrerQualiteImpression(string strQualite)
        {
            QualiteImpression? qualite = null;
            // Unknown codes, null and upper-case variants all return null, because the switch is
            // an exact, case-sensitive match on two-letter codes. Several codes share one quality
            // level.
            switch (strQualite)
            {
                case "br":
                case "ig":
                    qualite = QualiteImpression.Brouillon;
                    break;
                case "ra":
                    qualite = QualiteImpression.Normal;
                    break;
                case "re":
                    qualite = QualiteImpression.Normal;
                    break;
                case "rt":
                    qualite = QualiteImpression.Normal;
                    break;
                case "xm":
                    qualite = QualiteImpression.Normal;
                    break;
                case "pr":
                case "fl":
                    qualite = QualiteImpression.Professionnelle;
                    break;
                case "rg":
                    qualite = QualiteImpression.Normal;
                    break;
                case "in":
                    qualite = QualiteImpression.Normal;
                    break;
                case "nb":
                    qualite = QualiteImpression.Noire;
                    break;
                case "im":
                case "no":
                    qualite = QualiteImpression.Normal;
                    break;
                case "rp":
                    qualite = QualiteImpression.Normal;
                    break;
                case "st":
                    qualite = QualiteImpression.Superieure;
                    break;
            }

            return qualite;
        }

        /// <summary>
        /// Transforme une chaîne de caractère en enum ClasseEcritureEtat
        /// </summary>
        private static ClasseEcritureEtat? MigrerClasseEcriture(string strClasseEcri)
        {
            ClasseEcritureEtat? classeEcriture = null;
            // Only the three exact lower-case codes are recognised; anything else, including null,
            // returns null.
            switch (strClasseEcri)
            {
                case "fi":
                    classeEcriture = ClasseEcritureEtat.Finale;
                    break;
                case "ge":
                    classeEcriture = ClasseEcritureEtat.Generation;
                    break;
                case "to":
                    classeEcriture = ClasseEcritureEtat.Toutes;
                    break;
            }
            return classeEcriture;
        }

        /// <summary>
        /// Migre l'objet de type Delphi gérant la condition vers une liste de FilterElement
        /// </summary>
        /// <param name="cEtat">Objet de type Delphi</param>
        public static List<FilterElement> MigrerCondition(CEtat cEtat, List<CategorieJuridique> listeFormeJuridiqueBDD)
        {
            //Initialisation du filtre à retourner
            List<FilterElement> filtre = null;

            //Doit-on prendre en compte la variable AssistConds ?
            var prendreEnComptePreference = EstCEtatGereDonneesParametrees(cEtat.TypeEtat);

            //Concaténation des champs dictionnaires correspondant aux listes d'activités, de service, etc.
            //La méthode assume que les données parametrées lues dans le dictionnaire doivent être lues en filtrant sur la date courante (valeur par défaut).
            string condition = CreerChaineCondition(cEtat.ListeCategorieRevenu, cEtat.ListeRegimeFiscal, cEtat.ListeFormeSocietaire, cEtat.ListeFormeJuridique, cEtat.ListeCategorieService, cEtat.ListeActivite, prendreEnComptePreference ? cEtat.Condition : null, listeFormeJuridiqueBDD);

            //Conversion en liste d'éléments de filtre.
            if (condition.IsNotNullOrEmpty())
            {
                filtre = ConversionFiltreEvolueCompta.CreerFiltreDepuisConditionDelphi(condition);
            }

            return filtre;
        }

        /// <summary>
        /// Détermine si l'état en entrée est géré dans les données parametrées (par rapport à type état).
        /// </summary>
        /// <param name="typeEtat"></param>
        /// <returns></returns>
        private static bool EstCEtatGereDonneesParametrees(TypeEtat typeEtat)
        {
            switch (typeEtat)
            {
                case TypeEtat.eType_EDLC:
                case TypeEtat.eType_EDM:
                case TypeEtat.eType_TVAReleveParTiers:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Migre l'objet de type Delphi gérant la condition vers une liste de FilterElement.
        /// </summary>
        /// <param name="cEtat">Objet de type Delphi</param>
        public static List<FilterElement> MigrerConditionPersonnalisee(CEtat cEtat, List<CategorieJuridique> listeFormeJuridiqueBDD)
        {
            //Initialisation du filtre à retourner
            List<FilterElement> filtre = null;

            // When no customisation is detected, the domain filter stays null, and the standard
            // filter applies on its own.
            if (EstConditionPersonnalisee(cEtat))
            {
                //On récupère les listes à jour différentes des listes standard
                List<string> listeCategorieRevenu = (cEtat.ListeCategorieRevenuUtil.IsNullOrEmpty()) ? cEtat.ListeCategorieRevenu : cEtat.ListeCategorieRevenuUtil;
                List<string> listeRegimeFiscal = (cEtat.ListeRegimeFiscalUtil.IsNullOrEmpty()) ? cEtat.ListeRegimeFiscal : cEtat.ListeRegimeFiscalUtil;
                List<string> listeFormeSocietaire = (cEtat.ListeFormeSocietaireUtil.IsNullOrEmpty()) ? cEtat.ListeFormeSocietaire : cEtat.ListeFormeSocietaireUtil;
                List<string> listeFormeJuridique = (cEtat.ListeFormeJuridiqueUtil.IsNullOrEmpty()) ? cEtat.ListeFormeJuridique : cEtat.ListeFormeJuridiqueUtil;
                List<string> listeCategorieService = (cEtat.ListeCategorieServiceUtil.IsNullOrEmpty()) ? cEtat.ListeCategorieService : cEtat.ListeCategorieServiceUtil;
                List<string> listeActivite = (cEtat.ListeActiviteUtil.IsNullOrEmpty()) ? cEtat.ListeActivite : cEtat.ListeActiviteUtil;

                //Doit-on prendre en compte la variable de condition
                string condition;
                if (EstCEtatGereDonneesParametrees(cEtat.TypeEtat))
                {
                    // An empty user condition falls back to the base condition.
                    condition = (cEtat.ConditionUtil.IsNullOrEmpty()) ? cEtat.Condition : cEtat.ConditionUtil;
                }
                else
                {
                    condition = null;
                }

                //Concaténation des champs dictionnaires correspondant aux listes d'activités, de service, etc
                //La méthode assume que les données parametrées lues dans le dictionnaire doivent être lues en filtrant sur la date courante (valeur par défaut).
                var strConditionFiltre = CreerChaineCondition(listeCategorieRevenu, listeRegimeFiscal, listeFormeSocietaire, listeFormeJuridique, listeCategorieService, listeActivite, condition, listeFormeJuridiqueBDD);

                //Conversion en liste d'éléments de filtre.
                if (strConditionFiltre.IsNotNullOrEmpty())
                {
                    filtre = ConversionFiltreEvolueCompta.CreerFiltreDepuisConditionDelphi(strConditionFiltre);
                }
            }

            return filtre;
        }

        /// <summary>
        /// Migre l'objet de type Delphi gérant la condition personnalisé vers une liste de FilterElement.
        /// </summary>
        /// <param name="cEtat">Objet de type Delphi</param>
        public static List<FilterElement> MigrerConditionEtatUti(CEtat cEtat, List<CategorieJuridique> listeFormeJuridiqueBDD)
        {
            //Initialisation du filtre à retourner
            List<FilterElement> filtre = null;

            //On récupère les listes à jour différentes des listes standard
            List<string> listeCategorieRevenu = cEtat.ListeCategorieRevenuUtil;
            List<string> listeRegimeFiscal = cEtat.ListeRegimeFiscalUtil;
            List<string> listeFormeSocietaire = cEtat.ListeFormeSocietaireUtil;
            List<string> listeFormeJuridique = cEtat.ListeFormeJuridiqueUtil;
            List<string> listeCategorieService = cEtat.ListeCategorieServiceUtil;
            List<string> listeActivite = cEtat.ListeActiviteUtil;

            //Doit-on prendre en compte la variable de condition
            bool gereDonneesParamUti = EstCEtatGereDonneesParametrees(cEtat.TypeEtat);
            string condition = null;
            if (gereDonneesParamUti)
            {
                condition = cEtat.ConditionUtil;
            }

            //Concaténation des champs dictionnaires correspondant aux listes d'activités, de service, etc.
            //La méthode assume que les données parametrées lues dans le dictionnaire doivent être lues en filtrant sur la date courante (valeur par défaut).
            var strConditionFiltre = CreerChaineCondition(listeCategorieRevenu, listeRegimeFiscal, listeFormeSocietaire, listeFormeJuridique, listeCategorieService, listeActivite, condition, listeFormeJuridiqueBDD);

            //Conversion en liste d'éléments de filtre.
            if (strConditionFiltre.IsNotNullOrEmpty())
            {
                filtre = ConversionFiltreEvolueCompta.CreerFiltreDepuisConditionDelphi(strConditionFiltre);
            }

            return filtre;
        }

        private static bool EstConditionPersonnalisee(CEtat cEtat)
        {
            // When every user list and the user condition are null or empty, the report counts as
            // not customised, whatever its base values are.
            if (cEtat.ListeCategorieRevenuUtil.IsNullOrEmpty() && cEtat.ListeRegimeFiscalUtil.IsNullOrEmpty()
             && cEtat.ListeFormeSocietaireUtil.IsNullOrEmpty() && cEtat.ListeFormeJuridiqueUtil.IsNullOrEmpty()
             && cEtat.ListeCategorieServiceUtil.IsNullOrEmpty() && cEtat.ListeActiviteUtil.IsNullOrEmpty() && cEtat.ConditionUtil.IsNullOrEmpty())
            {
                return false; //Pas de conditions sur l'état personnalisé
            }

            // Equality of lists is delegated to ListHelper.Compare. The report counts as
            // customised as soon as any one of the conditions inside the parentheses is false.
            return !(ListHelper.Compare(cEtat.ListeCategorieRevenu, cEtat.ListeCategorieRevenuUtil)
                && ListHelper.Compare(cEtat.ListeRegimeFiscal, cEtat.ListeRegimeFiscalUtil)
                && ListHelper.Compare(cEtat.ListeFormeSocietaire, cEtat.ListeFormeSocietaireUtil)
                && ListHelper.Compare(cEtat.ListeFormeJuridique, cEtat.ListeFormeJuridiqueUtil)
                && ListHelper.Compare(cEtat.ListeCategorieService, cEtat.ListeCategorieServiceUtil)
                && ListHelper.Compare(cEtat.ListeActivite, cEtat.ListeActiviteUtil)
                && cEtat.Condition.IsNullOrEmpty()
                && cEtat.ConditionUtil.IsNullOrEmpty()
                && cEtat.Condition == cEtat.ConditionUtil);
        }

        /// <summary>
        /// Méthode qui crée la chaîne de condition à partir des listes gérées dans la CEtat
        /// </summary>
        public static string CreerChaineCondition(List<string> listeCategorieRevenu, List<string> listeRegimeBenefice, List<string> listeFormeSocietaire, List<string> listeFormeJuridique, List<string> listeCategorieService, List<string> listeActivite, string condition, List<CategorieJuridique> listeFormeJuridiqueBDD)
        {
            var sbCondition = new StringBuilder();

            // Catégorie de revenu
            if (!listeCategorieRevenu.IsNullOrEmpty())
            {
                sbCondition.Append(CreerChaineConditionInfosJuridiques(listeCategorieRevenu, "1"));
            }

            // Régime d'imposition
            if (!listeRegimeBenefice.IsNullOrEmpty())
            {
                if (listeRegimeBenefice.Contains("T"))
                {
                    // Only the first "T" is removed, because List.Remove stops at the first match.
                    // The list passed in is changed in place, so the caller's CEtat list no longer
                    // holds that entry afterwards.
                    listeRegimeBenefice.Remove("T");
                }

                // Once "T" is removed the list can be empty, so this check stops an element with
                // no values from being appended.
                if (!listeRegimeBenefice.IsEmpty())
                {
                    sbCondition.Append(CreerChaineConditionInfosJuridiques(listeRegimeBenefice, "2"));
                }
            }

            // Forme sociétaire
            if (!listeFormeSocietaire.IsNullOrEmpty())
            {
                sbCondition.Append(CreerChaineConditionInfosJuridiques(listeFormeSocietaire, "3"));
            }

            // Forme juridique
            if (!listeFormeJuridique.IsNullOrEmpty())
            {
                List<string> listeCodeInsee = new List<string>();

                //Remplacer les codes courts par les codes INSEE
                foreach (string codeFormeJur in listeFormeJuridique)
                {
                    // Short codes are replaced by their INSEE codes. A code with no match in
                    // listeFormeJuridiqueBDD is skipped without notice. If none match, the element
                    // is still appended, with an empty value list. listeFormeJuridiqueBDD must not
                    // be null here, and every entry's LibelleCourt must be non-null, because
                    // Equals is called on it.
                    var formeJuridique = listeFormeJuridiqueBDD.FirstOrDefault(f => f.LibelleCourt.Equals(codeFormeJur));
                    if (formeJuridique != null)
                    {
                        listeCodeInsee.Add(formeJuridique.CodeInsee);
                    }
                }

                sbCondition.Append(CreerChaineConditionInfosJuridiques(listeCodeInsee, "4"));
            }

            // Catégorie service
            if (!listeCategorieService.IsNullOrEmpty())
            {
                sbCondition.Append(CreerChaineConditionInfosJuridiques(listeCategorieService, "6"));
            }

            // Activité
            if (!listeActivite.IsNullOrEmpty())
            {
                sbCondition.Append(CreerChaineConditionInfosJuridiques(listeActivite, "5"));
            }

            // Condition personnalisée
            if (condition != null)
            {
                // The free condition is appended as its own element, "2;<condition>;1;1;1;". The
                // test is on null only, so an empty string still adds an element with an empty
                // condition. Elements are concatenated in a fixed order: revenue, tax regime,
                // corporate form, legal form, service category "6", activity "5", then the free
                // condition.
                sbCondition.Append("2");
                sbCondition.Append(";");
                sbCondition.Append(condition);
                sbCondition.Append(";");
                sbCondition.Append("1");
                sbCondition.Append(";");
                sbCondition.Append("1");
                sbCondition.Append(";");
                sbCondition.Append("1");
                sbCondition.Append(";");
            }
            // The result is an empty string when no list has values and condition is null. The
            // Migrer* callers then leave the filter null.
            return sbCondition.ToString();
        }

        /// <summary>
        /// Créer une chaine de condition pour une Infos Juridique
        /// </summary>
        /// <param name="listeInfoJuridique">Liste des valeurs Infos Juridique</param>
        /// <param name="typeInfoJuridique">Type Infos Juridiques</param>
        private static string CreerChaineConditionInfosJuridiques(List<string> listeInfoJuridique, string typeInfoJuridique)
        {
            StringBuilder infoJuridiqueCondition = new StringBuilder();
            infoJuridiqueCondition.Append("1");
            infoJuridiqueCondition.Append(";");
            infoJuridiqueCondition.Append(typeInfoJuridique);
            infoJuridiqueCondition.Append(";");

            // A single value uses operator "1" and several values use operator "3". For example,
            // ["A"] gives "1;4;1;A;1;" and ["A","B"] gives "1;4;3;A,B;1;" for type "4". An empty
            // list would also take the "3" branch, but every caller in this class checks for empty
            // first.
            if (listeInfoJuridique.Count == 1)
            {
                infoJuridiqueCondition.Append("1");
            }
            else
            {
                infoJuridiqueCondition.Append("3");
            }

            infoJuridiqueCondition.Append(";");

            //On ajoute les valeurs des différentes informations juridiques séparées par une virgule
            //Valeur1,Valeur2,..,ValeurN
            for (int i = 0; i < listeInfoJuridique.Count; i++)
            {
                //Si ce n'est pas la première valeur on ajoute une virgule avant
                if (i > 0)
                {
                    infoJuridiqueCondition.Append(",");
                }

                infoJuridiqueCondition.Append(listeInfoJuridique[i]);
            }

            infoJuridiqueCondition.Append(";");
            infoJuridiqueCondition.Append("1");
            infoJuridiqueCondition.Append(";");
            return infoJuridiqueCondition.ToString();
        }

        /// <summary>
        /// Migre une chaine contenant les informations de la forme standard ou personnalisé vers un IdentifiantForme
        /// </summary>
        /// <param name="formeStructDelphi">Chaine delphi</param>
        /// <param name="perimetreBellatroId">Périmètre BELLATRO</param>
        /// <param name="perimetreUtiId">Périmètre UTI</param>
        /// <returns>Retourne null si la chaine est null ou vide. Sinon il retourne l'IdentifiantForme correspondant.</returns>
        private static IdentifiantForme MigrerFormeStructure(string formeStructDelphi, Guid perimetreBellatroId, Guid perimetreUtiId)
        {
            IdentifiantForme identifiantForme = null;
            if (!formeStructDelphi.IsNullOrEmpty())
            {
                string[] infoForme = formeStructDelphi.Split(';');
                // The legacy form string must hold at least three parts separated by ";", read as
                // code, form type and perimeter. A value with fewer parts throws
                // IndexOutOfRangeException. Only the exact marker "is" maps to the standard
                // perimeter; any other third part maps to the user perimeter. For example,
                // "X;Y;is" gives Code "X" on perimeterBellatroId.
                identifiantForme = new IdentifiantForme { Code = infoForme[0], TypeForme = TypeFormeRules.DonnerValeurEnumTypeForme(infoForme[1]), PerimetreId = (infoForme[2].Equals("is") ? perimetreBellatroId : perimetreUtiId) };
            }

            return identifiantForme;
        }

        #endregion MIGRATION DE CEtat

        #region DEDIE A LA CONSULTATION

        /// <summary>Crée et intialise une nouvelle version.</summary>
        /// <param name="initialiserCaracteristiques">Si vrai on initialise la version avec la liste des caractéristiques par défaut sinon ces listes sont initialisées vides.</param>
        /// <returns>La version créée et initialisée.</returns>
        public static ParamVersionEtat CreerVersionParamEtat(bool initialiserCaracteristiques)
        {
            var version = new ParamVersionEtat
            {
                CaracteristiqueDomaineId = Guid.NewGuid(),
                NumeroVersion = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtatForm.NumeroVersionDefaut"),
                Libelle = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtatForm.LibelleVersionDefaut"),
                Statut = StatutVersion.Travaux,
                ListeEtatForme = new List<EtatForme>()
            };

            if (initialiserCaracteristiques)
            {
                // The default lists are rebuilt from the enum order on each call, so each version
                // gets its own instances.
                version.CaracteristiqueEtat = ObtenirListeParamCaracteristiqueEtat();
                version.GenerationEtat = ObtenirListeParamGenerationEtat();
            }

            return version;
        }

        /// <summary>Donne la version de travail par défaut.</summary>
        /// <returns></returns>
        public static ParamVersionEtat DonnerVersionTravailDefaut(List<ParamVersionEtat> listeVersion)
        {
            // When there is no version to show, this returns null. Otherwise it returns a new
            // object filled with the base fields of the version to show. Only what
            // CopierVersionBase copies is carried over.
            var versionParam = GEVersionBaseRules.DonnerVersionAAfficher(listeVersion);
            ParamVersionEtat version = null;
            if (versionParam != null)
            {
                version = new ParamVersionEtat();

                GEVersionBaseRules.CopierVersionBase(versionParam, version);
            }
            return version;
        }

        /// <summary>
        /// Détermine si l'enum est une propriété d'état de type "Titre"
        /// </summary>
        /// <param name="valeurEnum">identifiant de l'enum de la propriété</param>
        /// <param name="typeEnum">Nom de l'enum</param>
        /// <returns>Vrai si l'enum identifie une propriété d'état de type "Titre"</returns>
        public static bool EstLigneProprieteEtatTitre(object valeurEnum, string typeEnum)
        {
            var ret = false;

            // Any typeEnum other than the characteristic constant, including null, is treated as a
            // generation property. valeurEnum must then cast to ProprieteGenerationEtat, or the
            // unboxing throws.
            if (object.Equals(typeEnum, CstProprieteCaracteristiqueEtat))
            {
                var enumChoisie = (ProprieteCaracteristiqueEtat)valeurEnum;
                ret = (enumChoisie == ProprieteCaracteristiqueEtat.eCategorie_Etat || enumChoisie == ProprieteCaracteristiqueEtat.eCategorie_Bas_Haut_Doc || enumChoisie == ProprieteCaracteristiqueEtat.eCategorie_Utilisateur || enumChoisie == ProprieteCaracteristiqueEtat.eCategorie_TraitementParticulier);
            }
            else
            {
                var enumChoisie = (ProprieteGenerationEtat)valeurEnum;
                ret = (enumChoisie == ProprieteGenerationEtat.eCategorie_EditionALaDemande || enumChoisie == ProprieteGenerationEtat.eCategorie_FonctionnaliteDedie);
            }

            return ret;
        }

        /// <summary>
        /// Détermine si l'enum est une propriété d'état de type "Modifiable"
        /// </summary>
        /// <param name="valeurEnum">identifiant de l'enum de la propriété</param>
        /// <param name="typeEnum">Nom de l'enum</param>
        /// <returns>Vrai si l'enum identifie une propriété d'état de type "Modifiable"</returns>
        public static bool EstLigneProprieteEtatModifiable(object valeurEnum, string typeEnum)
        {
            var ret = false;

            if (object.Equals(typeEnum, CstProprieteCaracteristiqueEtat))
            {
                var enumChoisie = (ProprieteCaracteristiqueEtat)valeurEnum;
                ret = (enumChoisie == ProprieteCaracteristiqueEtat.EstActif || enumChoisie == ProprieteCaracteristiqueEtat.LibelleSommaire || enumChoisie == ProprieteCaracteristiqueEtat.FichierAide || enumChoisie == ProprieteCaracteristiqueEtat.EstUtiliserLibellesParticuliers || enumChoisie == ProprieteCaracteristiqueEtat.Image1 || enumChoisie == ProprieteCaracteristiqueEtat.Image2 || enumChoisie == ProprieteCaracteristiqueEtat.FormeHautDoc || enumChoisie == ProprieteCaracteristiqueEtat.FormeBasDoc || enumChoisie == ProprieteCaracteristiqueEtat.EstUtilisableCompta || enumChoisie == ProprieteCaracteristiqueEtat.EstUtilisableCollaboratif || enumChoisie == ProprieteCaracteristiqueEtat.NbAnnees || enumChoisie == ProprieteCaracteristiqueEtat.Millesime || enumChoisie == ProprieteCaracteristiqueEtat.DroitModule);
            }
            else
            {
                var enumChoisie = (ProprieteGenerationEtat)valeurEnum;
                ret = (enumChoisie == ProprieteGenerationEtat.ClasseEcriId || enumChoisie == ProprieteGenerationEtat.CopiePdfId || enumChoisie == ProprieteGenerationEtat.EstExtraComptable || enumChoisie == ProprieteGenerationEtat.EstFichierExcelModifiable || enumChoisie == ProprieteGenerationEtat.EstMultidestinataire || enumChoisie == ProprieteGenerationEtat.EstNecessiteVisa || enumChoisie == ProprieteGenerationEtat.FichierExcel || enumChoisie == ProprieteGenerationEtat.GenerationAtelierId || enumChoisie == ProprieteGenerationEtat.PdfGedFichier || enumChoisie == ProprieteGenerationEtat.PdfGedRepertoire || enumChoisie == ProprieteGenerationEtat.QualiteDefautId);
            }

            return ret;
        }

        /// <summary>
        /// Détermine si l'enum est une propriété d'état de type int
        /// </summary>
        /// <param name="valeurEnum">identifiant de l'enum de la propriété</param>
        /// <param name="typeEnum">Nom de l'enum</param>
        /// <returns>Vrai si l'enum identifie une propriété d'état de type int</returns>
        public static bool EstProprieteCaracteristiqueTypeInt(ProprieteCaracteristiqueEtat valeurEnum, string typeEnum)
        {
            var ret = false;

            // typeEnum must not be null here, because Equals is called on it.
            if (typeEnum.Equals(CstProprieteCaracteristiqueEtat))
            {
                ret = (valeurEnum == ProprieteCaracteristiqueEtat.NbAnnees);
            }

            return ret;
        }

        /// <summary>
        /// Détermine si l'enum est une propriété d'état de type string
        /// </summary>
        /// <param name="valeurEnum">identifiant de l'enum de la propriété</param>
        /// <param name="typeEnum">Nom de l'enum</param>
        /// <returns>Vrai si l'enum identifie une propriété d'état de type string</returns>
        public static bool EstProprieteCaracteristiqueTypeString(ProprieteCaracteristiqueEtat valeurEnum, string typeEnum)
        {
            var ret = false;

            if (typeEnum.Equals(CstProprieteCaracteristiqueEtat))
            {
                ret = (valeurEnum == ProprieteCaracteristiqueEtat.Millesime || valeurEnum == ProprieteCaracteristiqueEtat.LibelleSommaire);
            }

            return ret;
        }

        /// <summary>
        /// Détermine si l'enum est une propriété d'état de type personnalisée
        /// </summary>
        /// <param name="valeurEnum">identifiant de l'enum de la propriété</param>
        /// <param name="typeEnum">Nom de l'enum</param>
        /// <returns>Vrai si l'enum identifie une propriété d'état de type personnalisée</returns>
        public static bool EstProprieteCaracteristiqueTypeCustom(object valeurEnum, string typeEnum)
        {
            var ret = false;

            if (object.Equals(typeEnum, CstProprieteCaracteristiqueEtat))
            {
                var enumChoisie = (ProprieteCaracteristiqueEtat)valeurEnum;
                ret = enumChoisie == ProprieteCaracteristiqueEtat.Image1 || enumChoisie == ProprieteCaracteristiqueEtat.Image2 || enumChoisie == ProprieteCaracteristiqueEtat.FichierAide;
            }
            else
            {
                var enumChoisie = (ProprieteGenerationEtat)valeurEnum;
                ret = enumChoisie == ProprieteGenerationEtat.PdfGedRepertoire || enumChoisie == ProprieteGenerationEtat.PdfGedFichier || enumChoisie == ProprieteGenerationEtat.FichierExcel;
            }

            return ret;
        }

        /// <summary>
        /// Détermine si l'enum est une propriété d'état de type enum
        /// </summary>
        /// <param name="valeurEnum">identifiant de l'enum de la propriété</param>
        /// <param name="typeEnum">Nom de l'enum</param>
        /// <returns>Vrai si l'enum identifie une propriété d'état de type enum</returns>
        public static bool EstProprieteCaracteristiqueTypeEnum(object valeurEnum, string typeEnum)
        {
            var ret = false;

            if (object.Equals(typeEnum, CstProprieteCaracteristiqueEtat))
            {
                var enumChoisie = (ProprieteCaracteristiqueEtat)valeurEnum;
                ret = enumChoisie == ProprieteCaracteristiqueEtat.EstActif || enumChoisie == ProprieteCaracteristiqueEtat.EstUtilisableCompta || enumChoisie == ProprieteCaracteristiqueEtat.EstUtilisableCollaboratif || enumChoisie == ProprieteCaracteristiqueEtat.EstUtiliserLibellesParticuliers || enumChoisie == (ProprieteCaracteristiqueEtat.FormeBasDoc) || enumChoisie == ProprieteCaracteristiqueEtat.FormeHautDoc;
            }
            else
            {
                var enumChoisie = (ProprieteGenerationEtat)valeurEnum;
                ret = enumChoisie == ProprieteGenerationEtat.ClasseEcriId || enumChoisie == ProprieteGenerationEtat.CopiePdfId || enumChoisie == ProprieteGenerationEtat.EstExtraComptable || enumChoisie == ProprieteGenerationEtat.EstMultidestinataire || enumChoisie == ProprieteGenerationEtat.EstNecessiteVisa || enumChoisie == ProprieteGenerationEtat.GenerationAtelierId || enumChoisie == ProprieteGenerationEtat.QualiteDefautId || enumChoisie == ProprieteGenerationEtat.EstFichierExcelModifiable;
            }

            return ret;
        }

        /// <summary>
        /// Détermine si l'enum est une propriété d'état de type Liste
        /// </summary>
        /// <param name="valeurEnum">identifiant de l'enum de la propriété</param>
        /// <param name="typeEnum">Nom de l'enum</param>
        /// <returns>Vrai si l'enum identifie une propriété d'état de type Liste</returns>
        public static bool EstProprieteCaracteristiqueTypeListe(ProprieteCaracteristiqueEtat valeurEnum, string typeEnum)
        {
            var ret = false;

            if (typeEnum.Equals(CstProprieteCaracteristiqueEtat))
            {
                ret = (valeurEnum == ProprieteCaracteristiqueEtat.DroitModule);
            }

            return ret;
        }

        /// <summary>
        /// Enlève les valeurs standard des caractéristiques qui sont de type enum
        /// </summary>
        /// <param name="paramCaract">parametre caractéristique</param>
        public static void TransformerProprietesHorsValeurDomaine(ParamCaracteristiqueEtat paramCaract)
        {
            // The standard value is cleared, and the property is replaced by its enum name as a
            // string. After this call the property can no longer be cast back to the enum, until
            // RetyperEnumCaracteristiqueHorsValeurDomaine restores it.
            paramCaract.ValeurStandard = null;

            if (object.Equals(paramCaract.TypeEnum, CstProprieteCaracteristiqueEtat))
            {
                // Enum.GetName returns null for a number that has no named member, so the property
                // then becomes null.
                paramCaract.ProprieteCaracteristique = Enum.GetName(typeof(ProprieteCaracteristiqueEtat), paramCaract.ProprieteCaracteristique);
            }
            else
            {
                paramCaract.ProprieteCaracteristique = Enum.GetName(typeof(ProprieteGenerationEtat), paramCaract.ProprieteCaracteristique);
            }
        }

        /// <summary>
        /// Permet de retyper en enum un objet en entree qui represente une caracteristique d'état issue de la base de donnée
        /// </summary>
        /// <param name="paramCaract">parametre caractéristique</param>
        public static void RetyperEnumCaracteristiqueHorsValeurDomaine(ParamCaracteristiqueEtat paramCaract)
        {
            if (object.Equals(paramCaract.TypeEnum, CstProprieteCaracteristiqueEtat))
            {
                // The stored name is matched case-sensitively against every member. If nothing
                // matches, the property stays a string. If the property is already an enum value,
                // Equals with a string is false and nothing changes.
                foreach (var valeur in Enum.GetValues(typeof(ProprieteCaracteristiqueEtat)))
                {
                    if (paramCaract.ProprieteCaracteristique.Equals(((ProprieteCaracteristiqueEtat)valeur).ToString()))
                    {
                        paramCaract.ProprieteCaracteristique = (ProprieteCaracteristiqueEtat)valeur;
                    }
                }
            }
            else if (object.Equals(paramCaract.TypeEnum, CstProprieteGenerationEtat))
            {
                foreach (var valeur in Enum.GetValues(typeof(ProprieteGenerationEtat)))
                {
                    if (paramCaract.ProprieteCaracteristique.Equals(((ProprieteGenerationEtat)valeur).ToString()))
                    {
                        paramCaract.ProprieteCaracteristique = (ProprieteGenerationEtat)valeur;
                    }
                }
            }
        }

        /// <summary>
        /// Détermine si l'enum est une propriété d'état de type Booléen
        /// </summary>
        /// <param name="valeurEnum">identifiant de l'enum de la propriété</param>
        /// <param name="typeEnum">Nom de l'enum</param>
        /// <returns>Vrai si l'enum identifie une propriété d'état de type Booléen</returns>
        public static bool EstCaracteristiqueEtatEnumBooleen(object valeurEnum, string typeEnum)
        {
            return ((object.Equals(typeEnum, CstProprieteCaracteristiqueEtat)
                    && ((ProprieteCaracteristiqueEtat)valeurEnum == ProprieteCaracteristiqueEtat.EstActif || (ProprieteCaracteristiqueEtat)valeurEnum == ProprieteCaracteristiqueEtat.EstUtilisableCollaboratif || (ProprieteCaracteristiqueEtat)valeurEnum == ProprieteCaracteristiqueEtat.EstUtilisableCompta || (ProprieteCaracteristiqueEtat)valeurEnum == ProprieteCaracteristiqueEtat.EstUtiliserLibellesParticuliers))
                   || (object.Equals(typeEnum, CstProprieteGenerationEtat)
                       && ((ProprieteGenerationEtat)valeurEnum == ProprieteGenerationEtat.EstExtraComptable
                        || (ProprieteGenerationEtat)valeurEnum == ProprieteGenerationEtat.EstFichierExcelModifiable
                        || (ProprieteGenerationEtat)valeurEnum == ProprieteGenerationEtat.EstNecessiteVisa
                        || (ProprieteGenerationEtat)valeurEnum == ProprieteGenerationEtat.EstMultidestinataire)));
        }

        /// <summary>
        /// Transformer un enum booléen en simple booléen
        /// </summary>
        /// <param name="valeurDomaine">véritable valeur contenue dans le paramCaracteristique</param>
        public static bool? TransformerValeurProprieteEnumBooleenVersBool(object valeurDomaine)
        {
            bool? valeurAAffecter = null;
            if (valeurDomaine != null)
            {
                // The value can be either an EnumBooleen or a plain bool. Only Oui maps to true.
                // Any other type gives null through "as bool?".
                valeurAAffecter = valeurDomaine is EnumBooleen ? (EnumBooleen)valeurDomaine == EnumBooleen.Oui : valeurDomaine as bool?;
            }

            return valeurAAffecter;
        }

        /// <summary>
        /// Transformer un booléen en enum booléen
        /// </summary>
        /// <param name="valeurDomaine">véritable valeur contenue dans le paramCaracteristique</param>
        public static EnumBooleen? TransformerValeurProprieteBoolVersEnumBooleen(object valeurDomaine)
        {
            EnumBooleen? valeurAAffecter = null;
            if (valeurDomaine != null)
            {
                // The value must be a boxed bool; an EnumBooleen or any other type throws
                // InvalidCastException.
                valeurAAffecter = (bool)valeurDomaine ? EnumBooleen.Oui : EnumBooleen.Non;
            }

            return valeurAAffecter;
        }

        /// <summary>
        /// Détermine si l'enum est une propriété d'état de type QualiteImpression
        /// </summary>
        /// <param name="valeurEnum">identifiant de l'enum de la propriété</param>
        /// <returns>Vrai si l'enum identifie une propriété d'état de type QualiteImpression</returns>
        public static bool EstCaracteristiqueEtatEnumQualiteImpression(ProprieteGenerationEtat valeurEnum)
        {
            return (valeurEnum == ProprieteGenerationEtat.QualiteDefautId);
        }

        /// <summary>
        /// Transformer un enum QualiteImpression en entier
        /// </summary>
        /// <param name="valeurDomaine">véritable valeur contenue dans le paramCaracteristique</param>
        public static int? TransformerValeurProprieteQualiteImpressionVersInt(object valeurDomaine)
        {
            int? valeurAAffecter = null;
            if (valeurDomaine != null)
            {
                // The value must be a boxed QualiteImpression (or its exact underlying type), or
                // the unboxing throws. The same rule applies to the ModeGeneration and
                // ClasseEcritureEtat conversions below.
                valeurAAffecter = EnumHelper.GetNumericValue((QualiteImpression)valeurDomaine);
            }

            return valeurAAffecter;
        }

        /// <summary>
        /// Détermine si l'enum est une propriété d'état de type ModeGeneration
        /// </summary>
        /// <param name="valeurEnum">identifiant de l'enum de la propriété</param>
        /// <returns>Vrai si l'enum identifie une propriété d'état de type ModeGeneration</returns>
        public static bool EstCaracteristiqueEtatEnumModeGeneration(ProprieteGenerationEtat valeurEnum)
        {
            return (valeurEnum == ProprieteGenerationEtat.CopiePdfId || valeurEnum == ProprieteGenerationEtat.GenerationAtelierId);
        }

        /// <summary>
        /// Transformer un enum ModeGeneration en entier
        /// </summary>
        /// <param name="valeurDomaine">véritable valeur contenue dans le paramCaracteristique</param>
        public static int? TransformerValeurProprieteModeGenerationVersInt(object valeurDomaine)
        {
            int? valeurAAffecter = null;
            if (valeurDomaine != null)
            {
                valeurAAffecter = EnumHelper.GetNumericValue((ModeGeneration)valeurDomaine);
            }

            return valeurAAffecter;
        }

        /// <summary>
        /// Détermine si l'enum est une propriété d'état de type ClasseEcriture
        /// </summary>
        /// <param name="valeurEnum">identifiant de l'enum de la propriété</param>
        /// <returns>Vrai si l'enum identifie une propriété d'état de type ClasseEcriture</returns>
        public static bool EstCaracteristiqueEtatEnumClasseEcriture(ProprieteGenerationEtat valeurEnum)
        {
            return valeurEnum == ProprieteGenerationEtat.ClasseEcriId;
        }

        /// <summary>
        /// Transformer un enum classeEcritureEtat en entier
        /// </summary>
        /// <param name="valeurDomaine">véritable valeur contenue dans le paramCaracteristique</param>
        public static int? TransformerValeurProprieteClasseEcritureVersInt(object valeurDomaine)
        {
            int? valeurAAffecter = null;
            if (valeurDomaine != null)
            {
                valeurAAffecter = EnumHelper.GetNumericValue((ClasseEcritureEtat)valeurDomaine);
            }

            return valeurAAffecter;
        }

        /// <summary>
        /// Détermine si l'enum est une propriété d'état de type TraitementParticulier
        /// </summary>
        /// <param name="valeurEnum">identifiant de l'enum de la propriété</param>
        /// <returns>Vrai si l'enum identifie une propriété d'état de type TraitementParticulier</returns>
        public static bool EstCaracteristiqueTraitementParticulier(ProprieteCaracteristiqueEtat valeurEnum)
        {
            return (valeurEnum == ProprieteCaracteristiqueEtat.DroitModule || valeurEnum == ProprieteCaracteristiqueEtat.Millesime || valeurEnum == ProprieteCaracteristiqueEtat.NbAnnees);
        }

        /// <summary>
        /// Ecrase tous les paramCaracteristiques qui contiennent des valeurs standards
        /// </summary>
        /// <param name="paramEtat">paramEtat en cours</param>
        /// <returns>Le paramEtat caractéristique prêt à être sauvegardé</returns>
        public static ParamEtat TransformerCaracteristiquePourBDD(ParamEtat paramEtat)
        {
            var etatRetour = paramEtat;
            if (etatRetour.VersionTravail != null)
            {
                if (etatRetour.VersionTravail.CaracteristiqueEtat != null)
                {
                    // Only the working version is cleared, and the object passed in is changed in
                    // place and returned. Standard values are not saved, so reloading has to
                    // supply them again.
                    foreach (var paramCarac in etatRetour.VersionTravail.CaracteristiqueEtat)
                    {
                        paramCarac.ValeurStandard = null;
                    }
                }

                if (etatRetour.VersionTravail.GenerationEtat != null)
                {
                    foreach (var paramGen in etatRetour.VersionTravail.GenerationEtat)
                    {
                        paramGen.ValeurStandard = null;
                    }
                }
            }

            return etatRetour;
        }

        /// <summary>
        /// Retourne la liste des caractéristiques de l'état généré par l'assistant de création
        /// </summary>
        /// <returns>Liste des caractéristiques de l'état</returns>
        public static List<ParamCaracteristiqueEtat> ObtenirListeParamCaracteristiqueEtat()
        {
            var listeCaracteristiques = new List<ParamCaracteristiqueEtat>();
            var title = String.Empty;
            // The list follows the declaration order of the enum. Each title member is not added,
            // but sets the group name for the members that follow it. Members declared before the
            // first title get an empty group name.
            foreach (var valeur in Enum.GetValues(typeof(ProprieteCaracteristiqueEtat)))
            {
                var propriete = (ProprieteCaracteristiqueEtat)valeur;
                if (!EstLigneProprieteEtatTitre(valeur, CstProprieteCaracteristiqueEtat))
                {
                    // Defaults go into the domain value, not the standard one. The value is an
                    // EnumBooleen, not a bool, which is why EnumBooleen conversion helpers exist.
                    listeCaracteristiques.Add(new ParamCaracteristiqueEtat { EstModifiablePourDomaine = true, ProprieteCaracteristique = propriete, ValeurDomaine = ObtenirValeurParDefautCaracteristiqueEtat(propriete), TypeEnum = CstProprieteCaracteristiqueEtat, TitreRegroupement = title });
                }
                else
                {
                    title = valeur.ToString();
                }
            }
            return listeCaracteristiques;
        }

        /// <summary>
        /// Retourne la liste des caractéristiques de génération de l'état généré par l'assistant de création
        /// </summary>
        /// <returns>Liste des caractéristiques de génération de l'état</returns>
        public static List<ParamCaracteristiqueEtat> ObtenirListeParamGenerationEtat()
        {
            var listeCaracteristiques = new List<ParamCaracteristiqueEtat>();
            var title = String.Empty;
            foreach (var valeur in Enum.GetValues(typeof(ProprieteGenerationEtat)))
            {
                var propriete = (ProprieteGenerationEtat)valeur;
                if (!EstLigneProprieteEtatTitre(valeur, CstProprieteGenerationEtat))
                {
                    listeCaracteristiques.Add(new ParamCaracteristiqueEtat { EstModifiablePourDomaine = true, ProprieteCaracteristique = propriete, TitreRegroupement = title, ValeurDomaine = ObtenirValeurParDefautGenerationEtat(propriete), TypeEnum = CstProprieteGenerationEtat });
                }
                else
                {
                    title = valeur.ToString();
                }
            }
            return listeCaracteristiques;
        }

        /// <summary>
        /// Retourne la valeur par défaut d'une caractéristique générée par l'assistant de création
        /// </summary>
        public static object ObtenirValeurParDefautCaracteristiqueEtat(ProprieteCaracteristiqueEtat valeurEnum)
        {
            object valeurDefaut = null;
            switch (valeurEnum)
            {
                case ProprieteCaracteristiqueEtat.EstActif:
                case ProprieteCaracteristiqueEtat.EstUtilisableCompta:
                    valeurDefaut = EnumBooleen.Oui;
                    break;

                case ProprieteCaracteristiqueEtat.EstUtilisableCollaboratif:
                case ProprieteCaracteristiqueEtat.EstUtiliserLibellesParticuliers:
                    valeurDefaut = EnumBooleen.Non;
                    break;
            }

            // Properties without a case (images, help file, forms, lists, year count) default to
            // null.
            return valeurDefaut;
        }

        /// <summary>
        /// Retourne la valeur par défaut d'une caractéristique générée par l'assistant de création dans Génération
        /// </summary>
        public static object ObtenirValeurParDefautGenerationEtat(ProprieteGenerationEtat valeurEnum)
        {
            object valeurDefaut = null;
            switch (valeurEnum)
            {
                case ProprieteGenerationEtat.EstExtraComptable:
                case ProprieteGenerationEtat.EstNecessiteVisa:
                case ProprieteGenerationEtat.EstMultidestinataire:
                    valeurDefaut = EnumBooleen.Non;
                    break;
                case ProprieteGenerationEtat.EstFichierExcelModifiable:
                    valeurDefaut = EnumBooleen.Oui;
                    break;
                case ProprieteGenerationEtat.QualiteDefautId:
                    valeurDefaut = QualiteImpression.Normal;
                    break;
                case ProprieteGenerationEtat.CopiePdfId:
                case ProprieteGenerationEtat.GenerationAtelierId:
                    valeurDefaut = ModeGeneration.Ne_Pas_Generer;
                    break;

            }

            return valeurDefaut;
        }

        /// <summary>
        /// Permet de savoir si la caracteristique concerne le chemin répertoire
        /// </summary>
        /// <param name="propriete">enum en entrée venant du domaine</param>
        /// <param name="typeEnum">type enum en entrée venant du domaine</param>
        /// <returns>Un booléen indiquant si il s'agit d'un chemin répertoire</returns>
        public static bool EstCaracteristiqueTraitementCheminRepertoire(object propriete, string typeEnum)
        {
            bool estOui = false;
            if (typeEnum.Equals(CstProprieteCaracteristiqueEtat))
            {
                var prop = (ProprieteCaracteristiqueEtat)propriete;
                if (prop == ProprieteCaracteristiqueEtat.Image1 || prop == ProprieteCaracteristiqueEtat.Image2 || prop == ProprieteCaracteristiqueEtat.FichierAide)
                {
                    estOui = true;
                }
            }
            else
            {
                var prop = (ProprieteGenerationEtat)propriete;
                if (prop == ProprieteGenerationEtat.PdfGedRepertoire || prop == ProprieteGenerationEtat.PdfGedFichier || prop == ProprieteGenerationEtat.FichierExcel)
                {
                    estOui = true;
                }
            }

            return estOui;
        }

        /// <summary>
        /// Effectue la duplication d'une version d'état initialisée
        /// </summary>
        /// <param name="etat">paramEtat de l'état</param>
        /// <param name="noVersion">Numéro de version</param>
        /// <returns></returns>
        public static ParamEtat DupliquerParamEtat(ParamEtat etat, string noVersion, bool estProprietaire, int domaineId, Guid perimetreId)
        {
            ParamEtat paramEtat = null;
            if (etat != null)
            {
                // The deep copy keeps the source intact. Only the requested version is kept. If no
                // version matches, the whole result is null.
                paramEtat = etat.DeepCopy();
                paramEtat.Versions.RemoveWhere(version => !version.NumeroVersion.Equals(noVersion));
                if (paramEtat.Versions.Count > 0)
                {
                    // The copy becomes a new report: the empty code and default dates mark it as
                    // not yet saved. It is moved to the given domain and perimeter, and its
                    // version gets a new characteristics id.
                    paramEtat.Code = string.Empty;
                    paramEtat.DateCreation = default(DateTime);
                    paramEtat.DateModification = default(DateTime);
                    paramEtat.PerimetreId = perimetreId;
                    paramEtat.DomaineId = domaineId;
                    paramEtat.Versions[0].DateCreation = default(DateTime);
                    paramEtat.Versions[0].DateModification = default(DateTime);
                    paramEtat.Versions[0].CaracteristiqueDomaineId = Guid.NewGuid();
                    foreach (var paramCarac in paramEtat.Versions[0].CaracteristiqueEtat)
                    {
                        // For a non-owner, each empty domain value takes the standard value, so
                        // the copy keeps the settings it showed before, once standard values are
                        // removed. An owner's copy loses standard values that had no domain
                        // override.
                        if (!estProprietaire && paramCarac.ValeurDomaine == null)
                        {
                            paramCarac.ValeurDomaine = paramCarac.ValeurStandard;
                        }
                        paramCarac.ValeurStandard = null;
                    }

                    // GenerationEtat and CaracteristiqueEtat must not be null here, or the loops
                    // throw.
                    foreach (var paramGen in paramEtat.Versions[0].GenerationEtat)
                    {
                        if (!estProprietaire && paramGen.ValeurDomaine == null)
                        {
                            paramGen.ValeurDomaine = paramGen.ValeurStandard;
                        }
                        paramGen.ValeurStandard = null;
                    }

                    // The same rule applies to visibility: a non-owner inherits the standard
                    // condition when it has no domain condition of its own. The standard list is
                    // then always cleared.
                    if (!estProprietaire && paramEtat.Versions[0].ListeConditionVisibiliteDomaine.IsNullOrEmpty())
                    {
                        paramEtat.Versions[0].ListeConditionVisibiliteDomaine = paramEtat.Versions[0].ListeConditionVisibiliteStandard;
                    }

                    paramEtat.Versions[0].ListeConditionVisibiliteStandard = null;
                }
                else
                {
                    paramEtat = null;
                }
            }
            return paramEtat;
        }

        /// <summary>Obtient le type forme depuis le type état.</summary>
        /// <param name="typeEtat">Le type état.</param>
        public static TypeForme? ObtenirTypeFormePourTypeEtat(TypeEtat typeEtat)
        {
            TypeForme? typeForme = null;
            // Types without a case return null. This table differs from
            // DonnerTypeFormeEquivalentTypeEtat, for example on eType_ListeContrat and
            // eType_TablMatiereAvecInventaireMultiAxes, so a change to one mapping must be checked
            // against the other.
            switch (typeEtat)
            {
                case TypeEtat.BalanceAnalytique:
                    typeForme = TypeForme.BalanceAnalytique;
                    break;
                case TypeEtat.GrandLivreAnalytique:
                    typeForme = TypeForme.GrandLivreAnalytique;
                    break;
                case TypeEtat.eType_EditionsAnalytiques:
                    typeForme = TypeForme.TypeEditionsAnalytiques;
                    break;
                case TypeEtat.eType_Avance:
                case TypeEtat.eType_TablMatiereAvecInventaire:
                case TypeEtat.eType_TablMatiereAvecInventaireMultiAxes:
                    typeForme = TypeForme.TypeInventaire;
                    break;
                case TypeEtat.Balance:
                    typeForme = TypeForme.Balance;
                    break;
                case TypeEtat.eType_BudgetPrev:
                    typeForme = TypeForme.LiasseBIC;
                    break;
                case TypeEtat.eType_Contrat:
                case TypeEtat.eType_ListeContrat:
                    typeForme = TypeForme.CONTRAT;
                    break;
                case TypeEtat.eType_EDLC:
                case TypeEtat.eType_EDM:
                case TypeEtat.eType_TVAReleveParTiers:
                    typeForme = TypeForme.TypeEditionTVAReleveParTiers;
                    break;
                case TypeEtat.eType_Engagement:
                case TypeEtat.eType_Pret:
                case TypeEtat.eType_TEIP:
                    typeForme = TypeForme.EMPRUNT;
                    break;
                case TypeEtat.GrandLivre:
                case TypeEtat.eType_GeploiCab:
                    typeForme = TypeForme.GrandLivre;
                    break;
                case TypeEtat.eType_ImmoDotation:
                case TypeEtat.eType_ImmoEtat2073:
                case TypeEtat.eType_ImmoInventaire:
                case TypeEtat.eType_BilanFiscalSocial2099:
                    typeForme = TypeForme.IMMO;
                    break;
                case TypeEtat.Journal:
                    typeForme = TypeForme.Journal;
                    break;
                case TypeEtat.eType_TransfertIsacotis:
                    typeForme = TypeForme.TypeTransfertIsacotis;
                    break;
                case TypeEtat.eType_BudgetPrevCab:
                    typeForme = TypeForme.TypeBudgetPrevCab;
                    break;
                case TypeEtat.eType_ImprimBudgetPrev:
                    typeForme = TypeForme.TypeImprimBudgetPrev;
                    break;
                case TypeEtat.eType_Revision:
                    typeForme = TypeForme.REVISION;
                    break;
                case TypeEtat.eType_QtArticleMagasin:
                    typeForme = TypeForme.TypeQtArticleMagasin;
                    break;
                case TypeEtat.eType_ProdPorc:
                    typeForme = TypeForme.STOCKPORCIN;
                    break;
                case TypeEtat.eType_ProdBlePois:
                    typeForme = TypeForme.TypeProdBlePois;
                    break;
                case TypeEtat.eType_Valorise:
                    typeForme = TypeForme.STOCKVALORISES;
                    break;
                case TypeEtat.eType_TCRAvdAmp:
                case TypeEtat.eType_TCRFourn:
                    typeForme = TypeForme.TypeTableauBordTiers;
                    break;
                case TypeEtat.eType_TVASyntheseMensuelle:
                    typeForme = TypeForme.TypeTVASyntheseMensuelle;
                    break;
            }

            return typeForme;
        }

        /// <summary>Donne le type état associé au type forme pour la création d'état forme.</summary>
        /// <param name="typeEtatEnCours">Type état initial.</param>
        /// <returns>Le type de l'état sinon nul.</returns>
        public static Nullable<TypeEtat> DonnerTypeEtatPourAjoutEtatForme(TypeEtat typeEtatEnCours)
        {
            Nullable<TypeEtat> typeEtat;
            switch (typeEtatEnCours)
            {
                // Cas qui ne font pas appel à la liste des états formes lors du clic sur le bouton Suivant lors de l'ajout d'une forme.
                case TypeEtat.eType_TrameEtatAnnexe:
                case TypeEtat.Bilan:
                case TypeEtat.eType_Dossier:
                case TypeEtat.eType_ProsperitePould:
                case TypeEtat.eType_EtatJuridique:
                case TypeEtat.eType_EC:
                case TypeEtat.eType_TCR:
                    // For these types the add-form step does not use the report-form list, so the
                    // caller gets null instead of the type.
                    typeEtat = (Nullable<TypeEtat>)null;
                    break;
                // Cas qui font appel à la liste des états formes lors du clic sur le bouton Suivant lors de l'ajout d'une forme.
                default:
                    typeEtat = typeEtatEnCours;
                    break;
            }

            return typeEtat;
        }

        /// <summary>Donne le type de forme associé au type état pour la conversion état forme.</summary>
        /// <param name="typeEtat">Le type état.</param>
        /// <returns>Le type forme associé.</returns>
        private static Nullable<TypeForme> DonnerTypeFormeEquivalentTypeEtat(TypeEtat typeEtat)
        {
            Nullable<TypeForme> typeForme;
            switch (typeEtat)
            {
                case TypeEtat.BalanceAnalytique:
                    typeForme = new Nullable<TypeForme>(TypeForme.BalanceAnalytique);
                    break;
                case TypeEtat.GrandLivreAnalytique:
                    typeForme = new Nullable<TypeForme>(TypeForme.GrandLivreAnalytique);
                    break;
                case TypeEtat.eType_EditionsAnalytiques:
                    typeForme = new Nullable<TypeForme>(TypeForme.TypeEditionsAnalytiques);
                    break;
                case TypeEtat.Balance:
                    typeForme = new Nullable<TypeForme>(TypeForme.Balance);
                    break;
                case TypeEtat.eType_BudgetPrev:
                    typeForme = new Nullable<TypeForme>(TypeForme.LiasseBIC);
                    break;
                case TypeEtat.eType_Contrat:
                    typeForme = new Nullable<TypeForme>(TypeForme.CONTRAT);
                    break;
                case TypeEtat.eType_Engagement:
                case TypeEtat.eType_Pret:
                case TypeEtat.eType_TEIP:
                    typeForme = new Nullable<TypeForme>(TypeForme.EMPRUNT);
                    break;
                case TypeEtat.eType_TrameEtatAnnexe:
                case TypeEtat.Bilan:
                case TypeEtat.eType_Dossier:
                case TypeEtat.eType_ProsperitePould:
                case TypeEtat.eType_EtatJuridique:
                case TypeEtat.eType_EC:
                case TypeEtat.eType_TCR:
                case TypeEtat.eType_TableauBord:
                    // These types, including eType_TableauBord, all map to the copied-report form
                    // type.
                    typeForme = new Nullable<TypeForme>(TypeForme.TypeEtatCopie);
                    break;
                case TypeEtat.GrandLivre:
                case TypeEtat.eType_GeploiCab:
                    typeForme = new Nullable<TypeForme>(TypeForme.GrandLivre);
                    break;
                case TypeEtat.eType_ImmoDotation:
                case TypeEtat.eType_ImmoEtat2073:
                case TypeEtat.eType_ImmoInventaire:
                case TypeEtat.eType_BilanFiscalSocial2099:
                    typeForme = new Nullable<TypeForme>(TypeForme.IMMO);
                    break;
                case TypeEtat.Journal:
                    typeForme = new Nullable<TypeForme>(TypeForme.Journal);
                    break;
                case TypeEtat.eType_TransfertIsacotis:
                    typeForme = new Nullable<TypeForme>(TypeForme.TypeTransfertIsacotis);
                    break;
                case TypeEtat.eType_BudgetPrevCab:
                    typeForme = new Nullable<TypeForme>(TypeForme.TypeBudgetPrevCab);
                    break;
                case TypeEtat.eType_ImprimBudgetPrev:
                    typeForme = new Nullable<TypeForme>(TypeForme.TypeImprimBudgetPrev);
                    break;
                case TypeEtat.eType_Revision:
                    typeForme = new Nullable<TypeForme>(TypeForme.REVISION);
                    break;
                case TypeEtat.eType_QtArticleMagasin:
                    typeForme = new Nullable<TypeForme>(TypeForme.TypeQtArticleMagasin);
                    break;
                case TypeEtat.eType_ProdPorc:
                    typeForme = new Nullable<TypeForme>(TypeForme.STOCKPORCIN);
                    break;
                case TypeEtat.eType_ProdBlePois:
                    typeForme = new Nullable<TypeForme>(TypeForme.TypeProdBlePois);
                    break;
                case TypeEtat.eType_Avance:
                case TypeEtat.eType_TablMatiereAvecInventaire:
                    typeForme = new Nullable<TypeForme>(TypeForme.TypeInventaire);
                    break;
                case TypeEtat.eType_Valorise:
                    typeForme = new Nullable<TypeForme>(TypeForme.STOCKVALORISES);
                    break;
                case TypeEtat.eType_TCRAvdAmp:
                case TypeEtat.eType_TCRFourn:
                    typeForme = new Nullable<TypeForme>(TypeForme.TypeTableauBordTiers);
                    break;
                case TypeEtat.eType_TVASyntheseMensuelle:
                    typeForme = new Nullable<TypeForme>(TypeForme.TypeTVASyntheseMensuelle);
                    break;
                case TypeEtat.eType_EDLC:
                case TypeEtat.eType_EDM:
                case TypeEtat.eType_TVAReleveParTiers:
                    typeForme = new Nullable<TypeForme>(TypeForme.TypeEditionTVAReleveParTiers);
                    break;
                default:
                    typeForme = null;
                    break;
            }

            return typeForme;
        }

        /// <summary>Donne si le type de forme est équivalent au type état.</summary>
        /// <param name="typeEtat">Le type état.</param>
        /// <param name="typeForme">Le type forme.</param>
        public static bool EstTypeEtatEquivalentTypeForme(TypeEtat typeEtat, TypeForme typeForme)
        {
            TypeForme typeFormeRef = typeForme;
            Nullable<TypeForme> typeFormeEquivalent = EtatRules.DonnerTypeFormeEquivalentTypeEtat(typeEtat);
            //Les nullables ne se comparent qu'avec leur typage associé
            Nullable<TypeForme> typeFormeRefNullable = new Nullable<TypeForme>(typeFormeRef);
            // Two nullables compare equal only when both have the same value, so a report type
            // with no equivalent (null) never matches any form type.
            return typeFormeRefNullable == typeFormeEquivalent;
        }

        /// <summary>Crée l'entity key pour la recherche d'états en BDD avec les champs principaux de chaîne de recherche.</summary>
        /// <param name="code">Code de l'état.</param>
        /// <param name="typeEtat">Type de l'état.</param>
        /// <param name="perimetreId">Périmètre de l'état.</param>
        /// <returns>Le filtre pour la recherche en BDD.</returns>
        public static Lanlavik.Data.EntityKey CreerEntityKey(string code, TypeEtat typeEtat, Guid perimetreId)
        {
            // The key fields must match the columns used for lookup: code, type and perimeter.
            Lanlavik.Data.EntityKey key = new Lanlavik.Data.EntityKey(typeof(Etat));
            key.AddValue("Code", code);
            key.AddValue("TypeEtat", typeEtat);
            key.AddValue("PerimetreId", perimetreId);
            return key;
        }

        /// <summary>
        /// Vérifie si les états ont deux destinataires
        /// </summary>
        /// <param name="listeCaracteristiques"></param>
        /// <returns></returns>
        public static bool EstEtatMultiDestinataires(List<ParamCaracteristiqueEtat> listeCaracteristiques)
        {
            bool estMultiDestinataire = false;
            // Every line must carry a ProprieteGenerationEtat value, or the unboxing throws. The
            // domain value wins over the standard one. A stored plain bool true does not count as
            // multi-recipient, because only EnumBooleen.Oui does.
            var caracteristiqueEstMultiDestinataire = listeCaracteristiques.FirstOrDefault(x => (ProprieteGenerationEtat)x.ProprieteCaracteristique == ProprieteGenerationEtat.EstMultidestinataire);
            if (caracteristiqueEstMultiDestinataire != null)
            {
                if (caracteristiqueEstMultiDestinataire.ValeurDomaine != null)
                {
                    estMultiDestinataire = (caracteristiqueEstMultiDestinataire.ValeurDomaine).Equals(EnumBooleen.Oui);
                }
                else if (caracteristiqueEstMultiDestinataire.ValeurStandard != null)
                {
                    estMultiDestinataire = caracteristiqueEstMultiDestinataire.ValeurStandard.Equals(EnumBooleen.Oui);
                }
            }
            return estMultiDestinataire;
        }

        #endregion DEDIE A LA CONSULTATION

        #region DEDIE AUX DROITS SUR LES ETATS

        /// <summary>
        /// Méthode permettant de savoir suivant le type d'état par quel module contrôler les droits
        /// </summary>
        public static List<String> DonnerDroitFonctionnaliteTypeEtat(TypeEtat typeEtat)
        {
            List<string> tousDroits = new List<string>();
            // Types without a case return an empty list, not null. Some types need two rights at
            // once, and both are returned.
            switch (typeEtat)
            {
                case TypeEtat.BalanceAnalytique:
                case TypeEtat.GrandLivreAnalytique:
                case TypeEtat.eType_EditionsAnalytiques:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules.Analytique.EditionsAnalytiques);
                    break;
                case TypeEtat.eType_Avance:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsAvanceTerre);
                    break;
                case TypeEtat.eType_TrameEtatAnnexe:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsAnnexes);
                    break;
                case TypeEtat.Balance:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Consultations.ConsultationBalance);
                    break;
                case TypeEtat.Bilan:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsEtatsFinanciers);
                    break;
                case TypeEtat.eType_Contrat:
                case TypeEtat.eType_ListeContrat:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules.Contrats.ContratsEditions);
                    break;
                case TypeEtat.eType_Dossier:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsDossierGestion);
                    break;
                case TypeEtat.eType_EDLC:
                case TypeEtat.eType_EDM:
                case TypeEtat.eType_TVAReleveParTiers:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.TVA.TVADeclaration);
                    break;
                case TypeEtat.eType_Engagement:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules.Emprunts.Engagements);
                    break;
                case TypeEtat.eType_Pret:
                case TypeEtat.eType_TEIP:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntEditions);
                    break;
                case TypeEtat.GrandLivre:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Consultations.ConsultationGrandLivre);
                    break;
                case TypeEtat.eType_ProsperitePould:
                case TypeEtat.eType_TCR:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsSimulateurFiscalSocialBA);
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsSimulateurFiscalSocialBIC);
                    break;
                case TypeEtat.eType_ImmoDotation:
                case TypeEtat.eType_ImmoEtat2073:
                case TypeEtat.eType_ImmoInventaire:
                case TypeEtat.eType_BilanFiscalSocial2099:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules.Immobilisations.ImmobilisationsEditions);
                    break;
                case TypeEtat.eType_EtatJuridique:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsJuridique);
                    break;
                case TypeEtat.Journal:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Consultations.ConsultationJournaux);
                    break;
                case TypeEtat.eType_EC:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsLiassesFiscales);
                    break;
                case TypeEtat.eType_TransfertIsacotis:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Liens.Isacotis);
                    break;
                case TypeEtat.eType_BudgetPrevCab:
                case TypeEtat.eType_ImprimBudgetPrev:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules.ImprimerPrevisionsBudgetaires);
                    break;
                case TypeEtat.eType_GeploiCab:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Tiers.ReglementsFournisseurs);
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Tiers.ReglementsFournisseursAvance);
                    break;
                case TypeEtat.eType_Revision:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Revision.RevisionEditions);
                    break;
                case TypeEtat.eType_QtArticleMagasin:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsAnimauxIndividualises);
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsAnimauxGroupes);
                    break;
                case TypeEtat.eType_TablMatiereAvecInventaire:
                case TypeEtat.eType_TablMatiereAvecInventaireMultiAxes:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules.Stocks.StocksEditions);
                    break;
                case TypeEtat.eType_ProdPorc:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsPorcins);
                    break;
                case TypeEtat.eType_ProdBlePois:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsProduitsRecoltes);
                    break;
                case TypeEtat.eType_Valorise:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules.Stocks.StocksEditionsValorises);
                    break;
                case TypeEtat.eType_TableauBord:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsTableauxBord);
                    break;
                case TypeEtat.eType_TCRAvdAmp:
                case TypeEtat.eType_TCRFourn:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsTableauxBordTiers);
                    break;
                case TypeEtat.eType_TVASyntheseMensuelle:
                    tousDroits.Add(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.TVA.TVARecapitulative);
                    break;
            }

            return tousDroits;
        }

        #endregion DEDIE AUX DROITS SUR LES ETATS

        #region DEDIE AU CHARGEMENT DE CONTENU

        /// <summary>
        /// Méthode permettant de donner le niveau de chargement du contenu d'état à passer dans les services pour tout charger
        /// </summary>
        public static NiveauContenuEtat DonnerNiveauChargementComplet()
        {
            // These flags are combined with bitwise OR, so NiveauContenuEtat must be a flags enum.
            // A new content level must be added here for a complete load to include it.
            return   NiveauContenuEtat.Caracteristiques
                   | NiveauContenuEtat.Generation
                   | NiveauContenuEtat.Historiques
                   | NiveauContenuEtat.eReferenceExterne
                   | NiveauContenuEtat.eReferenceGed
                   | NiveauContenuEtat.eStructure
                   | NiveauContenuEtat.Versions;
        }

        #endregion DEDIE AU CHARGEMENT DE CONTENU

        /// <summary>Donne la liste des types à considérer pour la caractéristique état.</summary>
        /// <returns></returns>
        public static List<Type> DonnerListeTypePourCaracteristiqueEtat()
        {
            // The type list includes the criteria types so that values of those types stored in a
            // characteristic can be handled. A new value type stored in a characteristic has to be
            // added here as well.
            return new List<Type>
            {
                typeof(List<String>),
                typeof(IdentifiantForme),
                typeof(ProprieteCaracteristiqueEtat),
                typeof(ProprieteGenerationEtat),
                typeof(ClasseEcritureEtat),
                typeof(EnumBooleen),
                typeof(QualiteImpression),
                typeof(ModeGeneration),
                typeof(CriteresEditionBalance),
                typeof(CriteresEditionGrandLivre),
                typeof(CriteresEditionJournaux),
                typeof(CriteresEditionSuiviDesTiers),
                typeof(CriteresEditionTVA),
                typeof(TypeDenomination),
                typeof(CriteresEditionEtatFinancier)
            };
        }

        /// <summary>
        /// Filtre une collection d'états sur leur condition de visibilité.
        /// La méthode assume que les données parametrées lues dans le dictionnaire doivent être lues en filtrant sur la date courante (valeur par défaut).
        /// </summary>
        /// <param name="listeAFiltrer">La collection d'états à filtrer.</param>
        /// <param name="fournisseurFiltreEvolueCompta">Le fournisseur de conversion de variable.</param>
        /// <param name="fournisseurDictionnaire">Le fournisseur du dictionnaire.</param>
        /// <param name="dossierId">L'identifiant du dossier courant.</param>
        /// <param name="entreprise">L'entreprise associée au dossier courant.</param>
        /// <param name="modeFonctionnementAppli">Le mode de fonctionnement de l'application.</param>
        /// <param name="utiliserDonneesParametrees">L'utilisation des données parametrées.</param>
        /// <returns>La collection des états filtrés.</returns>
        public static BusinessResult<List<Etat>> FiltrerListeSurConditions(IEnumerable<Etat> listeAFiltrer, IFournisseurFiltreEvolueCompta fournisseurFiltreEvolueCompta, IFournisseurDictionnaire fournisseurDictionnaire, Guid dossierId, Entreprise entreprise, Compta.Common.Enumerations.ModeFonctionnementApplication modeFonctionnementAppli, UtiliserValeursBase utiliserDonneesParametrees)
        {

            var businessResult = new BusinessResult<List<Etat>>();
            businessResult.Value = new List<Etat>();
            if (!listeAFiltrer.IsNullOrEmpty())
            {
                // Etape 1 : Récupération des champs à considérer dans le filtre.
                List<string> listeChamps = new List<string>();
                // Each report must have a non-null Version. Field ids are collected from all
                // reports first, so that the dictionary values are loaded in a single call, with
                // duplicates removed.
                foreach (Etat etat in listeAFiltrer)
                {
                    if (etat.Version.ListeConditionVisibilite.IsNotNullOrEmpty())
                    {
                        listeChamps.AddRange(FiltreEvolueComptaRules.DonnerListeAutresChamps(etat.Version.ListeConditionVisibilite).Select(fe => fe.FilterFieldId));
                    }
                }
                if (listeChamps.IsNotNullOrEmpty())
                {
                    // Etape 2 : Chargement des expressions dépendant du dictionnaire dans les préférences (en mode parametré)
                    businessResult.Merge( fournisseurFiltreEvolueCompta.ChargerListeDonneeValeurDepuisChemin(utiliserDonneesParametrees, listeChamps.Distinct().ToList()));
                }

                // A failed load stops filtering, and the result keeps an empty list along with the
                // merged errors.
                if (businessResult.IsSuccess)
                {
                    // Etape 3 : Filtrage des états.
                    foreach (Etat etat in listeAFiltrer)
                    {
                        var result = EstConditionValide(etat.Version.ListeConditionVisibilite, fournisseurFiltreEvolueCompta, fournisseurDictionnaire, dossierId, entreprise, modeFonctionnementAppli, utiliserDonneesParametrees);
                        businessResult.Merge(result);

                        // A report is kept only when its check succeeds and returns true. The loop
                        // stops at the first failure, and the reports kept so far stay in the
                        // result.
                        if (result.IsSuccess)
                        {
                            if (result.Value)
                            {
                                businessResult.Value.Add(etat);
                            }
                        }

                        if (!businessResult.IsSuccess)
                        {
                            break;
                        }
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Vérifie si un filtre de condition est valide.
        /// </summary>
        /// <param name="conditionAVerifier"></param>
        /// <param name="fournisseurFiltreEvolueCompta"></param>
        /// <param name="fournisseurDictionnaire"></param>
        /// <param name="dossierId"></param>
        /// <param name="entreprise"></param>
        /// <param name="modeFonctionnementAppli"></param>
        /// <param name="utiliserDonneesParametrees"></param>
        /// <returns></returns>
        public static BusinessResult<bool> EstConditionValide(List<FilterElement> conditionAVerifier, IFournisseurFiltreEvolueCompta fournisseurFiltreEvolueCompta, IFournisseurDictionnaire fournisseurDictionnaire, Guid dossierId, Entreprise entreprise, Compta.Common.Enumerations.ModeFonctionnementApplication modeFonctionnementAppli, UtiliserValeursBase utiliserDonneesParametrees)
        {
            var businessResult = new BusinessResult<bool>();

            // An empty or null condition means visible. The value is true unless evaluation
            // succeeds and finds the filter not met.
            businessResult.Value = true;
            if (!conditionAVerifier.IsNullOrEmpty())
            {
                BusinessResult<IList<FilterField>> chpsAutorises = null;
                chpsAutorises = FiltreEvolueComptaRules.DonnerListeChampsAutorises(conditionAVerifier, modeFonctionnementAppli == Compta.Common.Enumerations.ModeFonctionnementApplication.Prestataire, false, fournisseurFiltreEvolueCompta, fournisseurDictionnaire, true);
                businessResult.Merge(chpsAutorises);

                if (businessResult.IsSuccess)
                {
                    List<string> varDicoManquantes;
                    var valeurRef = FiltreEvolueComptaRules.DonnerValeurReference(new FiltreEvolueCompta { AssistantCondition = conditionAVerifier, PossedeVariableDico = false }, TypeEcriture.Reelle, null, null, fournisseurFiltreEvolueCompta, fournisseurDictionnaire, modeFonctionnementAppli == Compta.Common.Enumerations.ModeFonctionnementApplication.Prestataire, dossierId, entreprise, out  varDicoManquantes, true, utiliserDonneesParametrees);
                    businessResult.Merge(valeurRef);
                    if (businessResult.IsSuccess)
                    {
                        // varDicoManquantes is set by DonnerValeurReference and passed on, so the
                        // check knows which dictionary variables could not be read.
                        businessResult.Value = FiltreEvolueComptaRules.EstFiltreVerifie(conditionAVerifier, chpsAutorises.Value, varDicoManquantes, valeurRef.Value);
                    }
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Compare deux listes d'états afin de détérminer ceux qu'il faut insérer dans l'index des états.
        /// Un état est à indexer s'il est trouvé dans la première liste et pas dans la seconde.
        /// </summary>
        /// <param name="listeEtatAVerifier">Liste d'états à tester.</param>
        /// <param name="listeEtatEnBase">Liste d'états dans laquelle effectuer le test.</param>
        /// <returns>La liste des états qu'il faut réellement ajouter.</returns>
        public static List<ParamEtat> VerifierEtatsAbsents(List<ParamEtat> listeEtatAVerifier, List<ParamEtat> listeEtatEnBase)
        {
            List<ParamEtat> listeEtatAAjouter = new List<ParamEtat>();
            if (!listeEtatAVerifier.IsNullOrEmpty())
            {
                // Reports are kept by key only, meaning perimeter, code and type, not by content.
                // When the database list is null or empty, every report is kept.
                listeEtatAAjouter = listeEtatAVerifier.Where(f => !EstEtatDansListe(f, listeEtatEnBase)).ToList();
            }
            return listeEtatAAjouter;
        }

        /// <summary>Trouve l'état dans la liste fournie à partir de la clé primaire composé de sa périmètre et de son code.</summary>
        /// <param name="etatAVerifier">État à tester.</param>
        /// <param name="listeEtat">Liste d'états dans laquelle effectuer le test.</param>
        /// <returns>Booléen pour indiquer si l'état est trouvé ou pas.</returns>
        public static bool EstEtatDansListe(ParamEtat etatAVerifier, List<ParamEtat> listeEtat)
        {
            bool etatTrouve = false;
            if (!listeEtat.IsNullOrEmpty())
            {
                etatTrouve = (listeEtat.Find(f => EstEtatsIdentiques(f, etatAVerifier)) != null);
            }
            return etatTrouve;
        }

        /// <summary>Détermine si deux états sont associés à la même clé primaire, c'est-à-dire si les propriétés périmètre et code sont identitques pour les deux états.</summary>
        /// <param name="etat1">Etat 1 (en non nul par rapport à l'état 2).</param>
        /// <param name="etat2">Etat 2 (éventuellement nul).</param>
        /// <returns>Vrai si les deux états sont identiques sur le critère de clé primaire.</returns>
        public static bool EstEtatsIdentiques(ParamEtat etat1, ParamEtat etat2)
        {
            // Two nulls count as identical. A null paired with a non-null counts as different.
            // Codes are compared ignoring case, so "abc" and "ABC" with the same perimeter and
            // type are the same report.
            bool bEtatIdentique = (etat1 == null && etat2 == null);
            if (etat1 != null && etat2 != null)
            {
                bEtatIdentique = (etat1.PerimetreId.IsEqual(etat2.PerimetreId) && etat1.Code.EqualsIgnoreCase(etat2.Code) && etat1.TypeEtat == etat2.TypeEtat);
            }

            return bEtatIdentique;
        }
    }
}
