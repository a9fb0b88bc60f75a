/*
 * Sends a local file of a dossier to the exchange platform and serves as the shared pipeline for
 * the sender subclasses. The constructor stores the context, dossier code, directory, file name,
 * flow type and free label, mostly into inherited fields. Before the run, AvantExecuterTraitement
 * lets the base checks run and then checks the physical file only if they succeeded. The run
 * itself goes to EnvoyerFichier, which reads the dossier's platform settings, then the user, and
 * stops at the first failing result before it builds a ParamEnvoiFichier for the provider's
 * EnvoyerFichier.
 */
using System;
using System.IO;
using System.Globalization;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    public abstract class EnvoyeurFichierPlateformeBase : FichierPlateformeBase
    {
        #region Champs Protégés
        /// <summary>
        /// Free label passed unchanged into ParamEnvoiFichier.Libelle.
        /// </summary>
        protected string _libelleLibre;

        /// <summary>
        /// Flow type fixed at construction and sent as ParamEnvoiFichier.TypeFlux.
        /// </summary>
        protected TypeFluxFichier _typeDeFlux;

        protected IFournisseurDonneesEchangePlateformeEnvoie _fournisseurDonneesEnvoie = null;
        #endregion

        #region Propriétés
        /// <summary>
        /// Exposes the send provider under the base provider interface, so inherited code and
        /// EnvoyerFichier use one object for the dossier and user lookups and for the send.
        /// </summary>
        protected override IFournisseurDonneesEchangePlateformeBase FournisseurDonnees
        {
            get { return this._fournisseurDonneesEnvoie; }
        }

        protected override string DonnerLibelleTraitementCourant
        {
            get
            {
                // The resource key follows the direction of the send: the prestataire edition
                // sends toward the client, and any other edition sends from the client toward the
                // prestataire. The file name is the format argument.
                if (_contexteEchange.EstVersionPrestataire)
                {
                    return ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.EnvoieFichierPrestVersClient", this.NomFichier);
                }
                return ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.EnvoieFichierClientVersPrest", this.NomFichier);
            }
        }
        #endregion

        /// <summary>
        /// Arguments are stored as given with no null checks, and the platform dossier (_dossier)
        /// is not set here.
        /// </summary>
        protected EnvoyeurFichierPlateformeBase(IFournisseurDonneesEchangePlateformeEnvoie fournisseur, ContexteEchangeFichierPlateforme contexteEchange, string codeDossier, string cheminRepertoireFichier, string nomFichier, TypeFluxFichier typeFlux, string libelleLibre)
        {
            this._contexteEchange = contexteEchange;
            this._codeDossier = codeDossier;
            this._nomFichier = nomFichier;
            this._repertoireFichier = cheminRepertoireFichier;
            this._fournisseurDonneesEnvoie = fournisseur;
            this._libelleLibre = libelleLibre;
            this._typeDeFlux = typeFlux;
        }

        #region Méthodes Protégées
        protected override void ExecuterTraitementPlateforme(INotificationProgression notifiable)
        {
            this.EnvoyerFichier(notifiable);
        }

        protected override void AvantExecuterTraitement()
        {
            base.AvantExecuterTraitement();

            // The file check runs only when the base checks left no error, so a missing file is
            // not reported on top of an earlier failure.
            if (this._businessResult.IsSuccess)
            {
                this.ControlerCheminCompletFichierPhysique();
            }
        }

        /// <summary>
        /// Yields one of two errors: a null or empty full path gives DonneeObligatoire (nothing to
        /// send), and a path that is set but absent on disk gives DonneeIntrouvable with the path
        /// as argument.
        /// </summary>
        protected void ControlerCheminCompletFichierPhysique()
        {
            string chemin = this.DonnerCheminCompletFichierPhysique;

            if (!string.IsNullOrEmpty(chemin))
            {
                if (!System.IO.File.Exists(chemin))
                {
                    this._businessResult.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.FichierNonTrouve", chemin);
                }
            }
            else
            {
                this._businessResult.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.PasDeFichierAEnvoyer");
            }
        }

        protected virtual void EnvoyerFichier(INotificationProgression notifiable)
        {
            // Relies on the inherited _dossier being set before the run, since its Id selects the
            // platform settings together with the caller's domain.
            BusinessResult<DossierParamPlateformeIntermediation> businessResultDossierPlateforme = this.FournisseurDonnees.DonnerDossierPlateforme(this._contexteEchange.DomaineId, this._dossier.Id);
            this.BusinessResult.Merge(businessResultDossierPlateforme);

            // Each step is merged into BusinessResult and checked before the next one. For
            // example, a failed settings lookup skips the user lookup and the send entirely.
            if (this.BusinessResult.IsSuccess)
            {
                // Both values come from the same settings object, which may be null. In that case
                // the destination is the caller's domain and the link is empty.
                int domaineDestinataire = this.DonnerDomaineDestinataire(businessResultDossierPlateforme.Value);
                string lienDosssierPlateforme = this.DonnerLienDossierPlateforme(businessResultDossierPlateforme.Value);

                BusinessResult<Utilisateur> businessResultUtilisateur = this.FournisseurDonnees.DonnerInfosUtilisateur(this._contexteEchange.UtilisateurId);
                this.BusinessResult.Merge(businessResultUtilisateur);

                if (this.BusinessResult.IsSuccess)
                {
                    string nomUtilisateur = this.DonnerNomUtilisateur(businessResultUtilisateur.Value);

                    this.BusinessResult.Merge(this._fournisseurDonneesEnvoie.EnvoyerFichier(this.CreerParamEnvoiFichier(domaineDestinataire, lienDosssierPlateforme, nomUtilisateur), notifiable));
                }
            }
        }

        /// <summary>
        /// Starts from the caller's domain and switches only for the client edition when the
        /// settings carry a prestataire domain. For example, with DomaineId 12 and
        /// DomainePrestataireId 40, a client edition gives 40, while a prestataire edition or null
        /// settings give 12.
        /// </summary>
        protected virtual int DonnerDomaineDestinataire(DossierParamPlateformeIntermediation dossierParamPlateformeIntermediation)
        {
            int domaineDestinataire = this._contexteEchange.DomaineId;

            if (dossierParamPlateformeIntermediation != null && !_contexteEchange.EstVersionPrestataire)
            {
                if (dossierParamPlateformeIntermediation.DomainePrestataireId.HasValue)
                {
                    domaineDestinataire = dossierParamPlateformeIntermediation.DomainePrestataireId.Value;
                }
            }
            return domaineDestinataire;
        }

        /// <summary>
        /// Uses the same conditions as DonnerDomaineDestinataire, so the key matches the chosen
        /// domain. A client edition with a prestataire domain gives CleConfiancePrestataire, a
        /// prestataire edition gives CleConfiance, and any other case gives an empty string.
        /// </summary>
        protected virtual string DonnerLienDossierPlateforme(DossierParamPlateformeIntermediation dossierParamPlateformeIntermediation)
        {
            string lienDosssierPlateforme = string.Empty;
            if (dossierParamPlateformeIntermediation != null)
            {
                if (!this._contexteEchange.EstVersionPrestataire)
                {
                    if (dossierParamPlateformeIntermediation.DomainePrestataireId.HasValue)
                    {
                        lienDosssierPlateforme = dossierParamPlateformeIntermediation.CleConfiancePrestataire;
                    }
                }
                else
                {
                    lienDosssierPlateforme = dossierParamPlateformeIntermediation.CleConfiance;
                }
            }
            return lienDosssierPlateforme;
        }

        /// <summary>
        /// Formats the name as "Nom Prenom" in the current UI culture, so a Nom of X and a Prenom
        /// of Y give "X Y". A null user falls back to the context's CodeUtilisateur.
        /// </summary>
        private string DonnerNomUtilisateur(Utilisateur utilisateur)
        {
            string nomUtilisateur = this._contexteEchange.CodeUtilisateur;
            if (utilisateur != null)
            {
                nomUtilisateur = string.Format(CultureInfo.CurrentUICulture, "{0} {1}", utilisateur.Identification.Nom, utilisateur.Identification.Prenom);
            }
            return nomUtilisateur;
        }

        protected virtual ParamEnvoiFichier CreerParamEnvoiFichier(int domaineDestinataire, string lienDosssierPlateforme, string nomUtilisateur)
        {
            // VersionCourante must be non-null because ToString is called on it. NomUtilisateur
            // falls back to CodeUtilisateur again when the name is blank; for example, an empty
            // Nom and Prenom produce " ", which counts as whitespace. TypeDossier comes from the
            // dossier's EstEtalon flag.
            ParamEnvoiFichier paramReponse = new ParamEnvoiFichier()
            {
                CheminCompletFichier = DonnerCheminCompletFichierPhysique,
                CodeDossier = this._codeDossier,
                CodeUtilisateur = this._contexteEchange.CodeUtilisateur,
                DomaineAppelantId = this._contexteEchange.DomaineId,
                CleConfiance = lienDosssierPlateforme,
                DomaineId = domaineDestinataire,
                NomUtilisateur = String.IsNullOrWhiteSpace(nomUtilisateur) ? _contexteEchange.CodeUtilisateur : nomUtilisateur,
                Origine = this._contexteEchange.EstVersionPrestataire ? OrigineFichier.Prestataire : OrigineFichier.Client,
                TypeFlux = this._typeDeFlux,
                Version = this._contexteEchange.VersionCourante.ToString(),
                TypeDossier = this._dossier.EstEtalon ? TypeDossier.EtalonPropriete : TypeDossier.Dossier,
                Libelle = this._libelleLibre
            };
            return paramReponse;
        }

        protected override EnumTreatmentType DonnerTypeRapportTraitement()
        {
            return EnumTreatmentType.SynchroEnvoiFichier;
        }

        protected override string DonnerTitreRapport()
        {
            // Reads _nomFichier when the title is built, so a subclass that renames the file
            // before this point gets the new name in the title.
            return ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.TitreRapportEnvoieFichier", _nomFichier);
        }
        #endregion
    }
}
