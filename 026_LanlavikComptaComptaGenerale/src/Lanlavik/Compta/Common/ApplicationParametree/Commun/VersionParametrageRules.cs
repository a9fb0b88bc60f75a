using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Lanlavik;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe dédiée à la gestion de la version d'un paramétrage.
    /// </summary>
    public static class VersionParametrageRules
    {
        #region Méthodes "Métier"

        #region Incrémentation des numéros de révision

        /// <summary>
        /// Génère une nouvelle version du paramétrage avec les numéros de version incrémentés en fonction des valeurs de seuil des parties de la version.
        /// </summary>
        /// <param name="numeroMajeur">Numéro de version majeur du paramétrage.</param>
        /// <param name="numeroIntermediaire">Numéro de version intermédiaire du paramétrage.</param>
        /// <param name="numeroRevision">Numéro de version de révision du paramétrage.</param>
        public static VersionParametrage HandleRevisionNumberIncrement(int? numeroMajeur, int? numeroIntermediaire, int? numeroRevision)
        {
            VersionParametrage version = new VersionParametrage() { NumeroRevision = numeroRevision, NumeroIntermediaire = numeroIntermediaire, NumeroMajeur = numeroMajeur };
            HandleRevisionNumberIncrement(version);
            return version;
        }

        /// <summary>
        /// Incrémente les numéros de version en fonction des valeurs de seuil des parties de la version.
        /// </summary>
        /// <param name="version">Version du paramétrage à incrémenter.</param>
        private static void HandleRevisionNumberIncrement(VersionParametrage version)
        {
            #region 1 - Incrémentation numéro de révision

            // Only the revision is incremented here. Any resulting carry into the higher parts
            // comes from GererOverflow, so that call must stay after this line.
            version.NumeroRevision = version.NumeroRevision.HasValue ? version.NumeroRevision.Value + ConstantesVersion.IncrementVersionNumber : ConstantesVersion.InitialVersionPartValue;

            #endregion
            #region 2 - Gestion des overflows

            GererOverflow(version);

            #endregion
        }

        /// <summary>
        /// Overflows are handled in cascade order: revision, then intermediate, then major. A carry
        /// produced by one step can therefore trigger the next step in the same call. For example,
        /// at the maximum intermediate and maximum revision, incrementing resets both and adds one
        /// to the major.
        /// </summary>
        private static void GererOverflow(VersionParametrage version)
        {
            #region 1 - Overflow sur le numéro de révision

            if (version.NumeroRevision > ConstantesVersion.MaxRevisionNumber)
            {
                version.NumeroRevision = ConstantesVersion.InitialVersionPartValue;
                // If the intermediate number was never set, a revision carry initialises it
                // instead of adding to it.
                version.NumeroIntermediaire = version.NumeroIntermediaire.HasValue ? version.NumeroIntermediaire.Value + ConstantesVersion.IncrementVersionNumber : ConstantesVersion.InitialVersionPartValue;
            }

            #endregion
            #region 2 - Overflow sur le numéro intermédiaire

            if (version.NumeroIntermediaire > ConstantesVersion.MaxIntermediaireNumber)
            {
                version.NumeroIntermediaire = ConstantesVersion.InitialVersionPartValue;
                // A missing major number starts at the initial major value, not at the initial
                // part value used for the other two parts.
                version.NumeroMajeur = version.NumeroMajeur.HasValue ? version.NumeroMajeur.Value + ConstantesVersion.IncrementVersionNumber : ConstantesVersion.InitialVersionMajeurValue;
            }

            #endregion
            #region 3 - Overflow sur le numéro majeur

            // The major number wraps back to its initial value instead of growing without bound. A
            // full cycle can therefore produce a number already used.
            if (version.NumeroMajeur > ConstantesVersion.MaxMajeurNumber)
            {
                version.NumeroMajeur = ConstantesVersion.InitialVersionMajeurValue;
            }

            #endregion
        }

        /// <summary>
        /// Incrémente le numéro de version en fonction de la valeur des valeurs de seuil des parties de la version.
        /// </summary>
        /// <param name="version">Version du paramétrage à incrémenter.</param>
        public static void IncrementRevisionNumber(this VersionParametrage version)
        {
            #region Vérification des paramètres

            // Checked here because the private overload dereferences the version without testing
            // it.
            if (version == null) { throw new ArgumentNullException("version"); }

            #endregion
            #region Incrémentation du numéro de révision.

            HandleRevisionNumberIncrement(version);

            #endregion
        }

        #endregion

        /// <summary>
        /// Propose à l'utilisateur une numérotation de version par défaut pur un nouveau paramétrage.
        /// </summary>
        /// <param name="typeVersion">Le type de version du nouveau paramétrage à créer (Nouvelle version majeure, Nouvelle version intermédiaire, Nouvelle version révisée)</param>
        /// <param name="versionPrecedente">Le numéro de version du paramétrage actuellement ouvert</param>
        /// <returns>Le numéro de version à proposer pour le nouveau paramétrage.</returns>
        public static Numerotation ProposerNumerotation(EnumTypeVersion? typeVersion, VersionParametrage versionPrecedente)
        {
            // This is the default proposal. It is returned unchanged when there is no previous
            // version, no version type, or a type with no case below.
            VersionParametrage version = new VersionParametrage() { NumeroMajeur = ConstantesVersion.InitialVersionMajeurValue, NumeroIntermediaire = ConstantesVersion.InitialVersionPartValue, NumeroRevision = ConstantesVersion.InitialVersionPartValue };

            if ((versionPrecedente != null) && typeVersion != null)
            {
                switch (typeVersion.Value)
                {
                    case EnumTypeVersion.Majeure:
                        {
                            // A missing previous major is treated as the initial part value before
                            // adding one. The lower parts restart from their initial value.
                            version.NumeroMajeur = (versionPrecedente.NumeroMajeur ?? ConstantesVersion.InitialVersionPartValue) + ConstantesVersion.IncrementVersionNumber;
                            version.NumeroIntermediaire = ConstantesVersion.InitialVersionPartValue;
                            version.NumeroRevision = ConstantesVersion.InitialVersionPartValue;
                            break;
                        }
                    case EnumTypeVersion.Intermediaire:
                        {
                            version.NumeroMajeur = versionPrecedente.NumeroMajeur ?? ConstantesVersion.InitialVersionPartValue;
                            version.NumeroIntermediaire = (versionPrecedente.NumeroIntermediaire ?? ConstantesVersion.InitialVersionPartValue) + ConstantesVersion.IncrementVersionNumber;
                            version.NumeroRevision = ConstantesVersion.InitialVersionPartValue;
                            // The intermediate case copies the previous major, adds one to the
                            // intermediate, restarts the revision and applies the overflow rules.
                            // Missing parts are filled first, so the Value reads at the return never see null.
                            VersionParametrageRules.GererOverflow(version);
                            break;
                        }
                }
            }

            return new Numerotation
            {
                NumeroMajeur = version.NumeroMajeur.Value,
                NumeroIntermediaire = version.NumeroIntermediaire.Value,
                NumeroRevision = version.NumeroRevision.Value,
            };
        }

        /// <summary>
        /// Obtient la version binaire maximale correspondant à la version du paramétrage.
        /// </summary>
        /// <param name="version">Version du paramétrage.</param>
        /// <returns>Version binaire maximale correspondant à la version du paramétrage.</returns>
        public static Version ObtenirVersionBinaireMax(VersionParametrage version)
        {
            return ObtenirVersion(version.BinaireMaxMajeur, version.BinaireMaxIntermediaire, version.BinaireMaxRevision);
        }

        /// <summary>
        /// Obtient la version binaire minimale correspondant à la version du paramétrage.
        /// </summary>
        /// <param name="version">Version du paramétrage.</param>
        /// <returns>Version binaire minimale correspondant à la version du paramétrage.</returns>
        public static Version ObtenirVersionBinaireMin(VersionParametrage version)
        {
            return ObtenirVersion(version.BinaireMinMajeur, version.BinaireMinIntermediaire, version.BinaireMinRevision);
        }

        /// <summary>
        /// Obtient la version correspondant au paramétrage.
        /// </summary>
        /// <param name="version">Version du paramétrage.</param>
        /// <returns>Version correspondant au paramétrage.</returns>
        public static Version ObtenirVersion(this VersionParametrage version)
        {
            return ObtenirVersion(version.NumeroMajeur, version.NumeroIntermediaire, version.NumeroRevision);
        }

        /// <summary>
        /// Obtient la version correspondant au paramétrage décrit par les numéros de version.
        /// </summary>
        /// <param name="numeroMajeur">Numéro de version majeur du paramétrage.</param>
        /// <param name="numeroIntermediaire">Numéro de version intermédiaire du paramétrage.</param>
        /// <param name="numeroRevision">Numéro de version de révision du paramétrage.</param>
        /// <returns>Version correspondant au paramétrage décrit par les numéros de version.</returns>
        public static Version ObtenirVersion(int? numeroMajeur, int? numeroIntermediaire, int? numeroRevision)
        {
            // Returns null only when all three parts are null. Otherwise, missing parts count as 0
            // and the fourth component is fixed at 0. Negative parts make the Version constructor
            // throw.
            if (numeroMajeur != null || numeroIntermediaire != null || numeroRevision != null)
            {
                return new Version(numeroMajeur.GetValueOrDefault(), numeroIntermediaire.GetValueOrDefault(), numeroRevision.GetValueOrDefault(), 0);
            }

            return null;
        }

        /// <summary>
        /// Obtient la version du paramétrage décrit par les numéros de version sous forme de chaîne de caractères.
        /// </summary>
        /// <param name="numeroMajeur">Numéro de version majeur du paramétrage.</param>
        /// <param name="numeroIntermediaire">Numéro de version intermédiaire du paramétrage.</param>
        /// <param name="numeroRevision">Numéro de version de révision du paramétrage.</param>
        /// <returns>Version du paramétrage décrit par les numéros de version sous forme de chaîne de caractères.</returns>
        public static string ObtenirVersionFormatee(int? numeroMajeur, int? numeroIntermediaire, int? numeroRevision)
        {
            return ObtenirVersionFormatee(numeroMajeur, numeroIntermediaire, numeroRevision, false);
        }

        /// <summary>
        /// Obtient la version du paramétrage décrit par les numéros de version sous forme de chaîne de caractères.
        /// </summary>
        /// <param name="numeroMajeur">Numéro de version majeur du paramétrage.</param>
        /// <param name="numeroIntermediaire">Numéro de version intermédiaire du paramétrage.</param>
        /// <param name="numeroRevision">Numéro de version de révision du paramétrage.</param>
        /// <param name="majeurSurUnChiffre">Si True, la le numéro de version majeur sera affiché sur un seul chiffre</param>
        /// <returns>Version du paramétrage décrit par les numéros de version sous forme de chaîne de caractères.</returns>
        public static string ObtenirVersionFormatee(int? numeroMajeur, int? numeroIntermediaire, int? numeroRevision, Boolean majeurSurUnChiffre)
        {
            // An empty string is returned only when all three parts are null. Otherwise, missing
            // parts print as 0.
            if (numeroMajeur != null || numeroIntermediaire != null || numeroRevision != null)
            {
                // The major number is padded to two digits unless majeurSurUnChiffre is true. The
                // intermediate is padded to two digits and the revision to three. For example, 3,
                // 0, 12 gives "03.00.012", or "3.00.012" with the flag. Larger values are never
                // truncated, so 30 stays "30".
                return String.Format(CultureInfo.InvariantCulture, "{0:" + (majeurSurUnChiffre ? "" : "0") + "0}.{1:00}.{2:000}", (numeroMajeur ?? 0), (numeroIntermediaire ?? 0), (numeroRevision ?? 0));
            }
            return string.Empty;
        }

        /// <summary>
        /// Obtient la version du paramétrage décrit par les numéros de version sous forme de chaîne de caractères.
        /// </summary>
        /// <param name="version">Version du paramétrage.</param>
        /// <returns>Version du paramétrage décrit par les numéros de version sous forme de chaîne de caractères.</returns>
        public static string ObtenirVersionFormatee(this VersionParametrage version)
        {
            return ObtenirVersionFormatee(version, false);
        }

        /// <summary>
        /// Obtient la version du paramétrage décrit par les numéros de version sous forme de chaîne de caractères.
        /// </summary>
        /// <param name="version">Version du paramétrage.</param>
        /// <param name="majeurSurUnChiffre">Si True, la le numéro de version majeur sera affiché sur un seul chiffre</param>
        /// <returns>Version du paramétrage décrit par les numéros de version sous forme de chaîne de caractères.</returns>
        public static string ObtenirVersionFormatee(this VersionParametrage version, bool majeurSurUnChiffre)
        {
            return ObtenirVersionFormatee(version.NumeroMajeur, version.NumeroIntermediaire, version.NumeroRevision, majeurSurUnChiffre);
        }

        /// <summary>
        /// Obtient la version binaire minimale correspondant à la version du paramétrage sous la forme d'une chaine de caractère.
        /// </summary>
        /// <param name="version">Version du paramétrage.</param>
        /// <returns>Version binaire minimale correspondant à la version du paramétrage.</returns>
        public static string ObtenirVersionBinaireMinFormatee(VersionParametrage version)
        {
            return ObtenirVersionFormatee(version.BinaireMinMajeur, version.BinaireMinIntermediaire, version.BinaireMinRevision);
        }

        /// <summary>
        /// Obtient la version binaire maximale correspondant à la version du paramétrage sous la forme d'une chaine de caractère.
        /// </summary>
        /// <param name="version">Version du paramétrage.</param>
        /// <returns>Version binaire maximale correspondant à la version du paramétrage.</returns>
        public static string ObtenirVersionBinaireMaxFormatee(VersionParametrage version)
        {
            return ObtenirVersionFormatee(version.BinaireMaxMajeur, version.BinaireMaxIntermediaire, version.BinaireMaxRevision);
        }

        /// <summary>
        ///     Compare la date de création de deux versions de paramétrage.
        /// </summary>
        /// <param name="version1">Version du paramétrage #1.</param>
        /// <param name="version2">Version du paramétrage #2.</param>
        /// <returns>
        ///     Une valeur qui identifie la relation temporelle des deux 
        ///     versions de paramétrages :
        ///     Inférieur à zéro : la version #1 est créée avant la version #2.
        ///     Zéro : la version #1 a la même date de création (ou la date n'est pas renseigné) que la version #2 
        ///     Supérieur à zéro : la version #1 est créée après la version #2 ou la version #1 a une date de création renseignée alors que la version #2 n'en a pas.
        /// </returns>
        public static int Compare(VersionParametrage version1, VersionParametrage version2)
        {
            // Ordering rule: a version with a creation date sorts after one without a date or a
            // null one. Two undated or null versions compare as equal.
            if (version1 != null && version1.DateCreation.HasValue && version2 != null && version2.DateCreation.HasValue)
            {
                return DateTime.Compare(version1.DateCreation.Value, version2.DateCreation.Value);
            }
            if (version1 != null && version1.DateCreation.HasValue)
            {
                return 1;
            }
            if (version2 != null && version2.DateCreation.HasValue)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Met à jour le nom de fichier avec l'extention passée en paramètre
        /// </summary>
        /// <param name="nomFichier">Nom du fichier à mettre à jour</param>
        /// <param name="extention">Extention du fichier</param>
        /// <returns>Nouveau nom de fichier</returns>
        public static string AjouterExtention(string nomFichier, string extention)
        {
            // The comparison ignores case, so "a.TXT" with ".txt" is left unchanged.
            // Path.GetExtension includes the dot, so the extension argument must include it too
            // for a match.
            if ((string.Compare(System.IO.Path.GetExtension(nomFichier), extention, System.StringComparison.OrdinalIgnoreCase) != 0))
            {
                nomFichier = nomFichier + extention;
            }

            return nomFichier;
        }

        /// <summary>
        /// Permet d'ajouter à un nom de fichier, un suffixe et une extension
        /// </summary>
        /// <param name="nomFichier">Nom de fichier a modifier</param>
        /// <param name="suffixe">Suffixe à ajouter</param>
        /// <param name="extention">Extension à ajouter</param>
        /// <returns>Complexe formé du nom du fichier, suffixe, extension</returns>
        public static string AjouterExtentionEtSuffixe(string nomFichier, string suffixe, string extention)
        {
            if ((string.Compare(System.IO.Path.GetExtension(nomFichier), extention, System.StringComparison.OrdinalIgnoreCase) != 0))
            {
                return nomFichier + suffixe + extention;
            }
            else
            {
                // When the extension already matches, it is replaced after the suffix.
                // Path.GetFileNameWithoutExtension also drops any directory part of nomFichier.
                return System.IO.Path.GetFileNameWithoutExtension(nomFichier) + suffixe + extention;
            }
        }

        /// <summary>
        /// Obtient la version du paramétrage décrit par le numéro de version, l'entete de version et un futur libellé court sous forme d'une chaine de caractères.
        /// Exemple :"V30.00.012", "BORDEREAU V30.00.012"
        /// </summary>
        /// <param name="version">Version du paramétrage.</param>
        /// <param name="entete">Entête de la version</param>
        /// <param name="libelleCourt">True si on veut le format court c'est à dire "V30.00.012" False sinon.</param>
        /// <returns>Version du paramétrage décrit par les numéros de version sous forme de chaîne de caractères.</returns>
        public static string ObtenirVersionEnChaine(VersionParametrage version, EnteteVersionParametrage entete, bool libelleCourt)
        {
            if (version != null)
            {
                // Version formatée. Ex : "V30.00.012"
                string numeroVersionMajeur = string.Format(CultureInfo.InvariantCulture, "V{0}", ObtenirVersionFormatee(version, true));
                // Libellé court. Ex : "V30.00.012"
                if (libelleCourt && version.Statut != EnumStatutVersion.PARAM_SANS_ENTETE)
                {
                    return numeroVersionMajeur;
                }

                // Libellé long normal (avec le libellé de l'entete). Ex : "BORDEREAU V30.00.012"
                if (entete != null)
                {
                    // Versions without a header are shown by the header label alone, with no
                    // number.
                    if (version.Statut == EnumStatutVersion.PARAM_SANS_ENTETE)
                    {
                        return entete.Libelle;
                    }
                    else
                    {
                        return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}", entete.Libelle, numeroVersionMajeur).Trim();
                    }
                }
            }
            // Also reached in the long form when no header is given.
            return null;
        }

        #region Gestion des paramétrages versionnés / immuables

        /// <summary>
        /// Récupère pour un type d'élément le nom de la table versionnée correspondante.
        /// </summary>
        /// <param name="typeElement">Type d'élément</param>
        /// <returns>Nom de la table versionnée</returns>
        public static string ObtenirNomTableVersionnePourTypeElement(EnumTypeElement typeElement)
        {
            return EnumHelper.GetEnumParamValue(typeElement, (uint)EnumLibellesTypeElement.TABLE_VERSIONNEE) as string;
        }

        /// <summary>
        /// Récupère pour un type d'élément le nom de la table immuable correspondante.
        /// </summary>
        /// <param name="typeElement">Type d'élément</param>
        /// <returns>Nom de la table immable</returns>
        public static string ObtenirNomTableImmablePourTypeElement(EnumTypeElement typeElement)
        {
            return EnumHelper.GetEnumParamValue(typeElement, (uint)EnumLibellesTypeElement.TABLE_IMMUABLE) as string;
        }

        /// <summary>
        /// Récupère pour un type d'élément le groupe auquel il appartient.
        /// </summary>
        /// <param name="typeElement">Type d'élément</param>
        /// <returns>Groupe de l'élément</returns>
        public static EnumGroupeTypeElement ObtenirGroupeTypeElementPourTypeElement(EnumTypeElement typeElement)
        {
            // A type with no mapped group yields the enum's default value rather than null.
            return (EnumHelper.GetEnumParamValue(typeElement, (uint)EnumLibellesTypeElement.GROUPE_TYPE_ELEMENT) as EnumGroupeTypeElement?).GetValueOrDefault();
        }

        /// <summary>
        /// Récupère pour un nom de table versionnée le type d'element correspondant.
        /// </summary>
        /// <param name="nomTable">Nom de la table versionnée</param>
        /// <returns>Type d'élément</returns>
        public static EnumTypeElement ObtenirTypeElementPourNomTableVersionnee(string nomTable)
        {
            // An unknown table name yields the default EnumTypeElement value, which cannot be told
            // apart from a real match on that value.
            return EnumerationHelperBrameRio.ObtenirEnumDepuisValeurParametre<EnumTypeElement, string>(nomTable, (uint)EnumLibellesTypeElement.TABLE_VERSIONNEE).GetValueOrDefault();
        }

        /// <summary>
        /// Récupère pour un nom de table immable le type d'element correspondant.
        /// </summary>
        /// <param name="nomTable">Nom de la table immuable</param>
        /// <returns>Type d'élément</returns>
        public static EnumTypeElement ObtenirTypeElementPourNomTableImmuable(string nomTable)
        {
            return EnumerationHelperBrameRio.ObtenirEnumDepuisValeurParametre<EnumTypeElement, string>(nomTable, (uint)EnumLibellesTypeElement.TABLE_IMMUABLE).GetValueOrDefault();
        }

        #endregion

        #region Compatibilité de versions

        /// <summary>
        /// Vérifie qu'une version peut être utilisée par/compatible avec une version applicative.
        /// </summary>
        /// <param name="version">Version du paramétrage.</param>
        /// <param name="versionApplication">Version de l'application.</param>
        /// <returns>La valeur <c>true</c> si la version peut être utilisée par/compatible avec la version applicative; sinon, la valeur <c>false</c>.</returns>
        public static bool VerifierCompatibiliteVersionApplication(this VersionParametrage version, Version versionApplication)
        {
            Version versionMin = null, versionMax = null;

            // A bound is used only when all three of its parts are set. A partly filled bound is
            // ignored and counts as no limit.
            if (version.BinaireMinMajeur.HasValue && version.BinaireMinIntermediaire.HasValue && version.BinaireMinRevision.HasValue)
            {
                versionMin = new Version(version.BinaireMinMajeur.Value, version.BinaireMinIntermediaire.Value, version.BinaireMinRevision.Value, 0);
            }

            if (version.BinaireMaxMajeur.HasValue && version.BinaireMaxIntermediaire.HasValue && version.BinaireMaxRevision.HasValue)
            {
                versionMax = new Version(version.BinaireMaxMajeur.Value, version.BinaireMaxIntermediaire.Value, version.BinaireMaxRevision.Value, 0);
            }

            // Both bounds are inclusive, and a missing bound does not restrict the result. With no
            // bounds at all, every application version is compatible.
            return ((versionMin == null || VersionUtils.Compare(versionMin, versionApplication) <= 0) && (versionMax == null || VersionUtils.Compare(versionMax, versionApplication) >= 0));
        }

        /// <summary>
        /// Retourne le package de rattachement déterminé par le type d'élément.
        /// </summary>
        /// <param name="typeElement">Le type d'élément</param>
        /// <returns>Le package de rattachement associé au type d'élément passé en paramètre.</returns>
        public static EnumPackageElement ObtenirPackageElementPourTypeElement(EnumTypeElement typeElement)
        {
            // A type with no mapped package yields the enum's default value.
            return (EnumHelper.GetEnumParamValue(typeElement, (uint)EnumLibellesTypeElement.PACKAGE_ELEMENT) as EnumPackageElement?).GetValueOrDefault();
        }        

        /// <summary>
        /// Retourne si la version du paramètrage source peut être importée dans la version du paramétrage cible (prise en compte uniquement des version majeure et intermédiaire, pas de la révision).
        /// </summary>
        /// <param name="versionCible">Import peut s'appliquer à cette version.</param>
        /// <param name="versionSource">Version du paramétrage provenant de l'import.</param>
        /// <returns>True si ne peut pas faire cet import</returns>
        public static bool EstVersionCibleEtSourceIncompatible(Version versionCible, Version versionSource)
        {
            // Despite the local names, this pair holds the source's major.minor and the next holds
            // the target's; build and revision are dropped, so 2.3.9 and 2.3.0 compare as equal.
            Version versionCibleMajIntermediaire = new Version(versionSource.Major, versionSource.Minor);
            Version versionSourceMajIntermediaire = new Version(versionCible.Major, versionCible.Minor);

            // Returns true only when the target's major.minor is lower than the source's. For
            // example, target 2.1 and source 2.3 gives true, while target 2.3 and source 2.1 gives
            // false.
            return versionSourceMajIntermediaire.CompareTo(versionCibleMajIntermediaire) < 0;
        }
        #endregion

        #endregion
    }
}
