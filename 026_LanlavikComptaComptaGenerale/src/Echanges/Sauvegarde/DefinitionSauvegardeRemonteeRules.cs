/*
 * Builds the backup and restore definitions of a dossier from an
 * IFournisseurDefinitionSauvegardeRemonter, and extracts the SQL backup file from an archive.
 * ObtenirDefinitionSauvegarde and ObtenirDefinitionRemontee each create an empty definition and
 * pass it to RenseignerDefinitionSauvegardeRemontee. That method copies identifiers from the
 * provider, then resolves the dossier and domain perimeters through
 * RecupererPerimetreDossierDomaine, which in turn builds or reads the backup attribute. Every
 * provider call returns a BusinessResult that is merged into the caller's result, so one failure
 * marks the whole definition as failed. The contexteSauvegarde flag selects the mode: true builds
 * a fresh attribute, false reads one from the archive and fills empty fields by fallbacks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lanlavik.Compta.Common.CFGIP;
using Lanlavik.Compta.Common.Echanges;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.Data;
using Lanlavik.IO;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde
{
	/// <summary>
	/// Règles métiers pour les définitions de sauvegarde et remontée
	/// </summary>
    public static class DefinitionSauvegardeRemonteeRules
    {
        /// <summary>
        /// Récupère les informations associés à la sauvegarde d'un dossier
        /// </summary>
        /// <param name="fournisseur">Fournisseur d'informations sauvegarde</param>
        public static BusinessResult<DefinitionSauvegarde> ObtenirDefinitionSauvegarde(IFournisseurDefinitionSauvegardeRemonter fournisseur)
        {
            // Value is created up front because RenseignerDefinitionSauvegardeRemontee fills this
            // same instance in place.
            BusinessResult<DefinitionSauvegarde> resultat = new BusinessResult<DefinitionSauvegarde> { Value = new DefinitionSauvegarde() };

            resultat.Merge(RenseignerDefinitionSauvegardeRemontee(resultat.Value, true, fournisseur));

            // Uses the DossierId set by the call above. On failure the error is merged and
            // DomaineProprietaireId keeps its default value.
            BusinessResult<int> resultDomaineProprietaire = fournisseur.ObtenirIdDomaineProprietairePourEtalon(resultat.Value.DossierId);
            resultat.Merge(resultDomaineProprietaire);
            if (resultDomaineProprietaire.IsSuccess)
            {
                resultat.Value.DomaineProprietaireId = resultDomaineProprietaire.Value;
            }

            return resultat;
        }

        /// <summary>
        /// Récupère les informations associés à la remontée d'une sauvegarde d'un dossier
        /// </summary>
        /// <param name="fournisseur">Fournisseur d'informations sauvegarde</param>
        public static BusinessResult<DefinitionRemontee> ObtenirDefinitionRemontee(IFournisseurDefinitionSauvegardeRemonter fournisseur)
        {
            BusinessResult<DefinitionRemontee> resultat = new BusinessResult<DefinitionRemontee> { Value = new DefinitionRemontee() };

            resultat.Merge(RenseignerDefinitionSauvegardeRemontee(resultat.Value, false, fournisseur));
            // These restore-only fields come straight from the provider and are set after the
            // shared filling, so nothing in it overwrites them.
            resultat.Value.VersionApplication = fournisseur.InfoDefinitionSauvegardeDossier.VersionApplication;
            resultat.Value.EstUtilisateurBellatro = fournisseur.InfoDefinitionSauvegardeDossier.TryIsEmployeeMachine;
            // The returned map is keyed by schema name. Each of the four versions is copied only
            // when its key is present, and an absent schema leaves its property unset.
            var versionsBasesCouranteSchemasGen = fournisseur.DonneVersionSchemas("");
            if (versionsBasesCouranteSchemasGen.ContainsKey("CFGIP"))
            {
                resultat.Value.VersionBaseCouranteSchemaCFGIP = versionsBasesCouranteSchemasGen["CFGIP"];
            }
            if (versionsBasesCouranteSchemasGen.ContainsKey("CO"))
            {
                resultat.Value.VersionBaseCouranteSchemaCO = versionsBasesCouranteSchemasGen["CO"];
            }
            if (versionsBasesCouranteSchemasGen.ContainsKey("CO_PDX"))
            {
                resultat.Value.VersionBaseCouranteSchemaCOPDX = versionsBasesCouranteSchemasGen["CO_PDX"];
            }
            if (versionsBasesCouranteSchemasGen.ContainsKey("CO_COLLABORATIF"))
            {
                resultat.Value.VersionBaseCouranteSchemaCOCOLLABORATIF = versionsBasesCouranteSchemasGen["CO_COLLABORATIF"];
            }

            // EstDossierEtalon was set in RenseignerDefinitionSauvegardeRemontee from the dossier
            // type. A standard template code is only flagged. Any other template loads its
            // template list by id; only the status of that load is merged, so a failed load fails
            // the restore result while the loaded list is not kept.
            if (resultat.Value.EstDossierEtalon)
            {
                if (EtalonRules.EstDossierStandard(resultat.Value.CodeDossier))
                {
                    resultat.Value.EstDossierEtalonStandard = true;
                }
                else
                {
                    List<Guid> etalonsId = new List<Guid> { resultat.Value.DossierId };
                    BusinessResult<List<DossierEtalon>> resultatGetEtalon = fournisseur.ChargerListeDossierEtalonParListe(etalonsId);
                    resultat.Merge(resultatGetEtalon);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Récupère les informations associés à la sauvegarde/remontée d'un dossier
        /// </summary>
        /// <param name="definition">Définition ou sauvegarde ou remontée à renseigner</param>
        /// <param name="contexteSauvegarde">Vrai si sauvegarde, faux si remontée</param>
        /// <param name="fournisseur">Fournisseur d'informations sauvegarde</param>
        private static BusinessResult RenseignerDefinitionSauvegardeRemontee(DefinitionSauvegardeRemonteeBase definition, bool contexteSauvegarde, IFournisseurDefinitionSauvegardeRemonter fournisseur)
        {
            BusinessResult resultat = new BusinessResult();

            // DomaineId must be set before the perimeter lookup at the end of this method, which
            // chooses the domain from it.
            definition.DomaineId = fournisseur.InfoDefinitionSauvegardeDossier.DomaineId;
            // When restoring, CodeDossier stays empty here and is filled later from the archive
            // attribute or the provider.
            if (contexteSauvegarde)
            {
                definition.CodeDossier = fournisseur.InfoDefinitionSauvegardeDossier.CodeDossier;
            }

            definition.EstVersionPrestataire = fournisseur.InfoDefinitionSauvegardeDossier.EstVersionPrestataire;
            definition.CodeCollaborateur = fournisseur.InfoDefinitionSauvegardeDossier.CodeCollaborateur;
            // The login match ignores case, so a collaborator code equal to the
            // background-processing login in any casing gets that mock collaborator id instead of
            // the provider's.
            if (String.Equals(definition.CodeCollaborateur, MockAccesUtilisateurTraitementFond.Login, StringComparison.OrdinalIgnoreCase))
            {
                definition.CollaborateurId = MockAccesUtilisateurTraitementFond.CollaborateurId;
            }
            else
            {
                definition.CollaborateurId = fournisseur.InfoDefinitionSauvegardeDossier.CollaborateurId;
            }
            definition.EstDossierEtalon = (fournisseur.InfoDefinitionSauvegardeDossier.TypeDossier == (int)TypeDossierEnum.DossierEtalon);

            // When restoring, only the first entry of ListeInfosSocieteId is used, and the new
            // company id is taken; an empty list makes the indexer throw here.
            definition.DossierId = contexteSauvegarde ? fournisseur.DossierId.Value : fournisseur.InfoDefinitionSauvegardeDossier.ListeInfosSocieteId[0].NouveauSocieteId;
            // Templates get no company id at this step. When restoring, the fallback below then
            // copies DossierId into it.
            if (!definition.EstDossierEtalon)
            {
                definition.EntrepriseId = (contexteSauvegarde ? fournisseur.EntrepriseId.Value : fournisseur.InfoDefinitionSauvegardeDossier.ListeInfosSocieteId[0].NouveauEntrepriseTiersId);
            }

            // The perimeter lookup uses the DossierId just set. When restoring, that is still the
            // new company id and may be empty, before the fallbacks below run.
            resultat.Merge(RecupererPerimetreDossierDomaine(definition, contexteSauvegarde, fournisseur));
            
            // The restore fallbacks run in a fixed order. DossierId falls back to the old
            // SocieteId, then to the archive attribute's DossierId. EntrepriseId falls back to
            // DossierId. CodeDossier falls back to the attribute, then to the provider. For
            // example, an empty new id with SocieteId set ends with both ids equal to SocieteId.
            if (!contexteSauvegarde)
            {
                if(GuidHelper.IsNullOrEmpty(definition.DossierId))
                {
                    definition.DossierId = fournisseur.InfoDefinitionSauvegardeDossier.ListeInfosSocieteId[0].SocieteId;
                }
                if(GuidHelper.IsNullOrEmpty(definition.DossierId) && definition.AttributSauvegarde != null)
                {
                    definition.DossierId = definition.AttributSauvegarde.DossierId;
                }

                if(GuidHelper.IsNullOrEmpty(definition.EntrepriseId))
                {
                    definition.EntrepriseId = definition.DossierId;
                }

                if (string.IsNullOrEmpty(definition.CodeDossier) && definition.AttributSauvegarde != null)
				{
					definition.CodeDossier = definition.AttributSauvegarde.CodeDossier;
				}

                if(string.IsNullOrEmpty(definition.CodeDossier))
                {
                    definition.CodeDossier = fournisseur.InfoDefinitionSauvegardeDossier.CodeDossier;
                }
            }

            // Applies the SocieteId fallback once more to a restored template whose DossierId is
            // still empty.
            if (!contexteSauvegarde && GuidHelper.IsNullOrEmpty(definition.DossierId) && definition.EstDossierEtalon)
            {
                definition.DossierId = fournisseur.InfoDefinitionSauvegardeDossier.ListeInfosSocieteId[0].SocieteId;
            }

            // Only a freshly built backup attribute gets the ownership transfer and destination
            // domain. EstDossierEtalonRemontableSauvegardeDomaineCommun later reads
            // DomaineDestination from the restored attribute.
            if (definition.AttributSauvegarde != null && contexteSauvegarde)
            {
                definition.AttributSauvegarde.TransfertDePropriete = fournisseur.InfoDefinitionSauvegardeDossier.TransfertDePropriete;
                definition.AttributSauvegarde.DomaineDestination = fournisseur.InfoDefinitionSauvegardeDossier.DomaineDestination;
            }
            return resultat;
        }

        /// <summary>
        /// Récupère le perimetre du dossier et du domaine associé
        /// </summary>
        /// <param name="definition">Set de donnée envoyé pour la sauvegarde</param>
        /// <param name="contexteSauvegarde">Vrai si sauvegarde, faux si remontée</param>
        /// <param name="fournisseur">Fournisseur d'informations sauvegarde</param>
        private static BusinessResult RecupererPerimetreDossierDomaine(DefinitionSauvegardeRemonteeBase definition, bool contexteSauvegarde, IFournisseurDefinitionSauvegardeRemonter fournisseur)
        {
            BusinessResult resultat = new BusinessResult();

            // The common domain has no perimeter of its own, so its lookups are done against the
            // Lanlavik domain.
            int domaineId = definition.DomaineId == DomaineRules.ObtenirDomaineCommun() ?
                DomaineRules.ObtenirDomaineLanlavik() : definition.DomaineId;

            // A null perimeter is not an error; PerimetreDossierId then keeps its previous value.
            BusinessResult<Perimetre> resultatGetPerimetreDossier = fournisseur.LirePerimetreDossier(domaineId, definition.DossierId);
            resultat.Merge(resultatGetPerimetreDossier);
            // IsSuccess covers everything merged so far, so the domain perimeter and the attribute
            // are skipped as soon as the dossier lookup fails.
            if (resultat.IsSuccess)
            {
                if (resultatGetPerimetreDossier.Value != null)
                {
                    definition.PerimetreDossierId = resultatGetPerimetreDossier.Value.Id;
                }

                BusinessResult<Perimetre> resultatGetPerimetreDomaine = fournisseur.DonnerPerimetreParDomaineId(domaineId);
                resultat.Merge(resultatGetPerimetreDomaine);
                if (resultat.IsSuccess)
                {
                    definition.PerimetreDomaineId = resultatGetPerimetreDomaine.Value.Id;

                    // The attribute is built only after PerimetreDossierId is set, so a backup
                    // attribute carries it. If a lookup fails, AttributSauvegarde is never
                    // assigned, and the restore fallbacks that read it are skipped.
                    definition.AttributSauvegarde = ObtenirAttributSauvegarde(definition, contexteSauvegarde, fournisseur);

                    if (contexteSauvegarde && definition.AttributSauvegarde != null)
                    {
                        // PerimetreDomaineId is copied afterwards because the attribute's
                        // initializer does not include it.
                        definition.AttributSauvegarde.PerimetreDomaineId = definition.PerimetreDomaineId;
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Retourne ou extrait attribut de sauvegarde
        /// </summary>
        /// <param name="definition">Set de donnée envoyé pour la sauvegarde</param>
        /// <param name="contexteSauvegarde">Vrai si sauvegarde, faux si remontée</param>
        /// <param name="fournisseur">Fournisseur d'informations sauvegarde</param>
        /// <returns>Retourne ou extrait attribut de sauvegarde</returns>
        private static AttributSauvegardeV1 ObtenirAttributSauvegarde(DefinitionSauvegardeRemonteeBase definition, bool contexteSauvegarde, IFournisseurDefinitionSauvegardeRemonter fournisseur)
        {
            AttributSauvegardeV1 attributSauvegarde;

            // The backup attribute is built from the fields already filled in the definition and
            // is stamped with the local time of DateTime.Now.
            if (contexteSauvegarde)
            {
                attributSauvegarde = new AttributSauvegardeV1
                {
                    CodeCollaborateur = definition.CodeCollaborateur,
                    CodeDossier = definition.CodeDossier,
                    DateSauvegarde = DateTime.Now,
                    DomaineId = definition.DomaineId,
                    DossierId = definition.DossierId,
                    EntrepriseId = definition.EntrepriseId,
                    EstSauvegardeEtalon = definition.EstDossierEtalon,
                    SauvegardeDepuisPrest = definition.EstVersionPrestataire,
                    PerimetreDossierId = definition.PerimetreDossierId
                };

                attributSauvegarde.VersionApplication = fournisseur.InfoDefinitionSauvegardeDossier.VersionApplication;
            }
            else if(File.Exists(fournisseur.RepertoireSauvegarde))
            {
                attributSauvegarde = SauvegardeHelper.ObtenirAttributSauvegarde(fournisseur.RepertoireSauvegarde);
            }
            else
            {
                attributSauvegarde = null;
            }

            return attributSauvegarde;
        }

        /// <summary>
        /// Permet de savoir si un étalon remonté est un étalon de domaine commun sauvegardé pour le domaine destination
        /// </summary>
        /// <param name="definition">Définition de la sauvegarde</param>
        /// <param name="domaineDesitinationId">Id du domaine destination</param>
        /// <returns>True si l'étalon appartient au domaine commun, est destiné à ce domaine et a un domaine propriétaire renseigné</returns>
        public static bool EstDossierEtalonRemontableSauvegardeDomaineCommun(DefinitionRemontee definition, int domaineDesitinationId)
        {
            // A null definition, or a template definition restored without a readable archive
            // (null AttributSauvegarde), simply returns false.
            return definition != null && definition.EstDossierEtalon && definition.AttributSauvegarde != null && DomaineRules.EstDomaineCommun(definition.AttributSauvegarde.DomaineId) &&
                   definition.AttributSauvegarde.DomaineDestination == domaineDesitinationId &&
                   definition.AttributSauvegarde.DomaineProprietaireId != null &&
                   definition.AttributSauvegarde.DomaineProprietaireId > 0 &&
                   !GuidHelper.IsNullOrEmpty(definition.AttributSauvegarde.PerimetreDomaineProprietaireId);
        }

		/// <summary>
		/// Creates the temporary directory of the given processing id, opens the archive and copies
		/// its first entry whose name ends with SVGSQL.SVI, ignoring case. The copy goes to a file
		/// named from the dossier code and import date, and that path is returned. If no entry
		/// matches, it throws InvalidOperationException; the directory has already been created by
		/// then. The reader is disposed on both paths.
		/// </summary>
		public static string ExtraireFichierSvgSql(string nomFichierSvg, Guid traitementId, string codeDossier, DateTime dateImport)
		{
			string repertoireFichierSvgSql = EchangesRules.ObtenirCheminRepertoireTempTraitement(traitementId);
			Directory.CreateDirectory(repertoireFichierSvgSql);
			string nomFichierSvgSql = (Path.Combine(repertoireFichierSvgSql, EchangesRules.DonnerNomFichier(codeDossier, dateImport)));
			using (IFileSetReader svg = FileSetHelper.CreateFileSetReader(nomFichierSvg))
			{
				// When several entries match, the order of the Files list decides which one is
				// extracted.
				string fichierSvgSql = svg.Files.FirstOrDefault(candidat => candidat.EndsWith("SVGSQL.SVI", StringComparison.OrdinalIgnoreCase));
				if (string.IsNullOrEmpty(fichierSvgSql))
				{
					throw new InvalidOperationException(String.Format("L'archive '{0}' ne contient pas le fichier 'SVGSQL.SVI'", nomFichierSvg));
				}
				else
				{
					svg.GetFile(fichierSvgSql, nomFichierSvgSql);
				}
			}
			return nomFichierSvgSql;
		}

    }
}
