namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    using System.Diagnostics.CodeAnalysis;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// Classe d'extension pour exploiter l'exposition en mode service du composant <see cref="Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireService"/>. 
    /// </summary>
    /// <remarks>
    /// <para><b>code généré automatiquement, ne pas modifier le code</b></para>
    /// <para>Access to the service proposed by the class <see cref="Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireService"/>. </para>
    /// </remarks>
    [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix"), SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]
    public class PartenaireService_Adapter : StandardServiceStubBase<IPartenaireService>, IPartenaireServiceDynamic_ForWCF
    {
        /// <summary>
        /// Méthode pour la lecture d'un partenaire par son id
        /// </summary>
        /// <param name="idPartenaire">identifiant du partenaire</param>
        /// <returns>résultat avec partenaire saisi</returns>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireCFGIP> LirePartenaire(System.Guid idPartenaire)
        {
            // Every public method in this class has the same shape: one BeforeCall, a retry loop
            // around the remote call, and one AfterCall in a finally block. BeforeCall sits
            // outside the try, so if it throws, neither the remote call nor AfterCall runs. The
            // name given to BeforeCall must match the one in the finally block, or hooks that pair
            // the two calls by name will not line up.
            this.BeforeCall("LirePartenaire");
            try
            {
                // The attempt counter starts at zero and is raised only after OnExceptionCall has
                // seen it, so the first failure is reported as 0. For example, three failures
                // followed by a success pass 0, 1 and 2 to OnExceptionCall and call the service
                // four times.
                int tentative = 0;
                // The loop has no exit of its own. It ends only when the service returns or when
                // the exception is rethrown, so stopping after repeated failures depends entirely
                // on OnExceptionCall returning false at some point.
                while (true)
                {
                    try
                    {
                        // InnerInterface is read again on every attempt, so a retry goes through
                        // whatever instance the base class holds at that moment, with the same
                        // argument values. Only a thrown exception leads to a retry. An error
                        // carried inside the returned BusinessResult goes back to the caller as it
                        // is and is not retried.
                        return base.InnerInterface.LirePartenaire(idPartenaire);
                    }
                    catch (System.Exception exception)
                    {
                        // Every exception type is caught here, and the base class alone decides
                        // whether to try again. The counter passed in is the number of failures
                        // before this one.
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            // A bare throw rethrows the original exception with its stack trace
                            // intact and unwrapped, so callers see the service failure itself.
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                // This runs once per public call, never once per attempt. It runs after a success,
                // after the final rethrow, and after a call that needed several retries.
                this.AfterCall("LirePartenaire");
            }
        }

        /// <summary>
        /// Méthode pour la lecture des partenaires
        /// </summary>
        /// <param name="criteres">les critères de sélection</param>
        /// <returns>résultat avec la liste des partenaires</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireCFGIP>>
            LireListePartenaires(Lanlavik.CFGIP.General.Tiers.Partenaires.CriteresPartenaire criteres)
        {
            this.BeforeCall("LireListePartenaires");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.LireListePartenaires(criteres);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireListePartenaires");
            }
        }

        /// <summary>
        /// Méthode pour enregistrer un partenaire
        /// </summary>
        /// <param name="partenaires">Liste des partenaires</param>
        /// <returns>résultat de l'opération</returns>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPartenaire(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireCFGIP> partenaires)
        {
            this.BeforeCall("EnregistrerPartenaire");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // A retry resends the whole list, including any entries the service may
                        // already have handled before the exception reached this side. A null or
                        // empty list is forwarded unchanged.
                        return base.InnerInterface.EnregistrerPartenaire(partenaires);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerPartenaire");
            }
        }

        /// <summary>
        /// Méthode pour supprimer un partenaire
        /// </summary>
        /// <param name="idPartenaire">id du partenaire à supprimer</param>
        /// <returns>résultat de l'opération</returns>
        public virtual Lanlavik.Data.BusinessResult SupprimerPartenaire(System.Guid idPartenaire)
        {
            this.BeforeCall("SupprimerPartenaire");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // The same identifier is sent on each attempt. Guid.Empty is passed
                        // through like any other value, because no check is made here.
                        return base.InnerInterface.SupprimerPartenaire(idPartenaire);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerPartenaire");
            }
        }

        /// <summary>
		/// Recherche dans la base l'éxistance du code partenaire
		/// </summary>
		/// <param name="codePartenaire">Le code partenaire à vérifier</param>
        /// <returns>Booleen</returns>
        public virtual Lanlavik.Data.BusinessResult<bool>
            VerifieCodePartenaireUtilisee(string codePartenaire)
        {
            this.BeforeCall("VerifieCodePartenaireUtilisee");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // The code is forwarded exactly as given. Null, empty or padded strings
                        // reach the service unchanged, and no trimming or case change happens in
                        // this layer.
                        return base.InnerInterface.VerifieCodePartenaireUtilisee(codePartenaire);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifieCodePartenaireUtilisee");
            }
        }

        /// <summary>
        /// Méthode pour renvoyer la liste des clients concernés par la suppression d'un partenaire
        /// </summary>
        /// <param name="idPartenaire">id du partenaire à supprimer</param>
        /// <returns>résultat de l'opération et liste des clients</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.ClientConcernePartenaire>>
            LireListeClientsConcernes(System.Guid idPartenaire)
        {
            this.BeforeCall("LireListeClientsConcernes");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // This is a read, so retrying it sends the same identifier again and
                        // returns only the result of the attempt that succeeded.
                        return base.InnerInterface.LireListeClientsConcernes(idPartenaire);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireListeClientsConcernes");
            }
        }

        /// <summary>
        /// Enregistre les partenaires à ajouter à un tiers et ceux à supprimer
        /// </summary>
        /// <param name="partenairesTiersModifies">Liste des partenaires à ajouter</param>
        /// <param name="partenairesTiersSupprimes">Liste des partenaires à supprimer</param>
        /// <returns>un booleen pour savoir si l'enregistrement s'est bien passé ou non</returns>
        public virtual Lanlavik.Data.BusinessResult EnregistrerLienPartenaireTiers(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTiers> partenairesTiersModifies, System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTiers> partenairesTiersSupprimes)
        {
            this.BeforeCall("EnregistrerLienPartenaireTiers");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // Both lists go in one call, so a retry resends the links to add and the
                        // links to remove together. Either list may be null, and it is forwarded
                        // without a check.
                        return base.InnerInterface.EnregistrerLienPartenaireTiers(partenairesTiersModifies, partenairesTiersSupprimes);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerLienPartenaireTiers");
            }
        }

        /// <summary>
        /// Méthode pour renvoyer la liste des types de convention lies a un partenaire
        /// </summary>
        /// <param name="partenaireId">id du partenaire en cours</param>
        /// <returns>résultat de l'opération et liste des types de convention lies a un partenaire</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTypeConvention>>
            LireListePartenaireTypeConvention(System.Guid partenaireId)
        {
            this.BeforeCall("LireListePartenaireTypeConvention");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // Only the partner identifier is sent. The list in the result comes from
                        // the attempt that finally succeeded, never from a merge of several
                        // attempts.
                        return base.InnerInterface.LireListePartenaireTypeConvention(partenaireId);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireListePartenaireTypeConvention");
            }
        }

        /// <summary>
        /// Selectionne tous les noms des dossiers ou tiers CFGIP utilisant un ou plusieurs partenaires.
        /// </summary>
        /// <param name="partenaires">La liste des partenaires CFGIP a rechercher</param>
        /// <returns>Une liste des partenaires non supprimables et les noms des dossiers ou tiers CFGIP qui les utilisent</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireNonSupprimable>>
            VerificationUtilisationPartenaire(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireCFGIP> partenaires)
        {
            this.BeforeCall("VerificationUtilisationPartenaire");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // The same IEnumerable instance is handed over on every attempt. A lazily
                        // built sequence is enumerated again each time it is read, so its contents
                        // can differ between attempts if its source changes.
                        return base.InnerInterface.VerificationUtilisationPartenaire(partenaires);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerificationUtilisationPartenaire");
            }
        }

        /// <summary>
        /// Méthode pour l'ajout, la modification et la suppression des partenaires qui ont pu être modifiés
        /// </summary>
        /// <param name="listePartenaireAjout">Liste des partenaires à ajouter</param>
        /// <param name="listePartenaireModif">Liste des partenaires à modifier</param>
        /// <param name="listeIdPartenaireSuppr">Liste des id de partenaires à supprimer</param>
        /// <returns>résultat de l'operation</returns>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListePartenaire(
            System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireCFGIP> listePartenaireAjout,
            System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireCFGIP> listePartenaireModif,
            System.Collections.Generic.IEnumerable<System.Guid> listeIdPartenaireSuppr)
        {
            this.BeforeCall("EnregistrerListePartenaire");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // The three sequences travel in a single call, so a retry resends all of
                        // them: additions, modifications and identifiers to delete. Any of them
                        // may be null or empty, and this method passes it on without checking.
                        return base.InnerInterface.EnregistrerListePartenaire(listePartenaireAjout, listePartenaireModif, listeIdPartenaireSuppr);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerListePartenaire");
            }
        }

        /// <summary>
        /// Méthode pour lire une liste d'adhésions d'un tiers qui à pour type de convention
        /// 'Visa Fiscal' en prenant juste le dernier adhérent à la convention
        /// </summary>
        /// <param name="tiersId">Le tiers concerné devant avoir une adhésion</param>
        /// <returns>La liste d'adhésion du tiers ou null si le tiers n'est pas concerné par 'Visa Fiscal'</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.AdhesionVisaFiscal>>
            LireListeAdhesionVisaFiscalPourTiers(System.Guid tiersId)
        {
            this.BeforeCall("LireListeAdhesionVisaFiscalPourTiers");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // A single identifier is sent. This overload has no connection or
                        // last-membership flag of its own, and any choice between those is left to
                        // the service.
                        return base.InnerInterface.LireListeAdhesionVisaFiscalPourTiers(tiersId);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireListeAdhesionVisaFiscalPourTiers");
            }
        }

        /// <summary>
        /// Méthode pour lire une liste d'adhésion d'un tiers qui à pour type de convention
        /// 'Visa Fiscal' en prenant juste le dernier adhérent à la convention
        /// </summary>
        /// <param name="connexion">Connexion pour la requête</param>
        /// <param name="listeTiersId">Liste des tiersId Visa Fiscal concernés par la demande de lecture</param>
        /// <param name="derniereAdhesion">Prendre seulement ou pas la dernière adhésion par tiers</param>
        /// <returns>La liste d'adhésion du tiers ou null si le tiers n'est pas concerné par 'Visa Fiscal'</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.AdhesionVisaFiscal>> LireListeAdhesionVisaFiscalPourTiers(Lanlavik.Data.ConnectBase connexion, System.Collections.Generic.IList<System.Guid> listeTiersId, bool derniereAdhesion)
        {
            // Both overloads of LireListeAdhesionVisaFiscalPourTiers give the hooks the same name.
            // BeforeCall, AfterCall and OnExceptionCall therefore cannot tell the single-tiers
            // read from the list read.
            this.BeforeCall("LireListeAdhesionVisaFiscalPourTiers");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // The connection object and the identifier list are passed as they are on
                        // every attempt. This layer does not check for null or an empty list, and
                        // derniereAdhesion is forwarded unchanged.
                        return base.InnerInterface.LireListeAdhesionVisaFiscalPourTiers(connexion, listeTiersId, derniereAdhesion);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireListeAdhesionVisaFiscalPourTiers");
            }
        }

        /// <summary>
        /// Retourne le numéro de dossier ou le numéro cabinet si le numéro de registre est déjà utilisé sinon retourne null
        /// </summary>
        /// <param name="partenaireId">Numéro du partenaire</param>
        /// <param name="numeroRegistre">Numéro saisi par l'utilisateur</param>
        /// <returns>Le numéro de dossier auquel est déjà attribué ce numéro de registre sinon retourne null</returns>
        public virtual Lanlavik.Data.BusinessResult<string>
            EstNumeroRegistreUtilise(
                System.Guid partenaireId,
                int numeroRegistre)
        {
            this.BeforeCall("EstNumeroRegistreUtilise");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // The register number is an int forwarded unchanged. No range or sign
                        // check is made here, so zero or negative values reach the service.
                        return base.InnerInterface.EstNumeroRegistreUtilise(partenaireId, numeroRegistre);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("EstNumeroRegistreUtilise");
            }
        }

        /// <summary>
        /// Retourne un objet si le numéro de registre saisi est inférieur au dernier numéro de registre du partenaire passé en paramètre
        /// </summary>
        /// <param name="partenaireId">Numéro du partenaire</param>
        /// <param name="numeroRegistre">Numéro à vérifier</param>
        /// <returns>Une erreur s'il n'est pas valide sinon retourne null</returns>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Partenaires.ResultatVerificationNumeroRegistreSuperieur>
            ExisteNumeroRegistreSuperieur(
                System.Guid partenaireId,
                int numeroRegistre)
        {
            this.BeforeCall("ExisteNumeroRegistreSuperieur");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // Same arguments as EstNumeroRegistreUtilise, but reported to the hooks
                        // under a different name, so the two checks stay distinguishable in hook
                        // output.
                        return base.InnerInterface.ExisteNumeroRegistreSuperieur(partenaireId, numeroRegistre);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ExisteNumeroRegistreSuperieur");
            }
        }

        /// <summary>
        /// Retourne les differents reliquats pour les registres sauté et compris dans un visa fiscal donné
        /// </summary>
        /// <param name="adhesionAVerifier">adhesion dont on doit verifier les regsitres</param>
        /// <returns>Une erreur s'il n'est pas valide sinon retourne null</returns>
        public virtual Lanlavik.Data.BusinessResult
            VerifierChronologieRegistreVisaFiscal(Lanlavik.CFGIP.General.Tiers.Partenaires.AdhesionVisaFiscal adhesionAVerifier)
        {
            this.BeforeCall("VerifierChronologieRegistreVisaFiscal");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // The membership object is sent as a whole on each attempt. Changes the
                        // caller makes to it between attempts are not possible, because the loop
                        // runs synchronously on the caller's thread.
                        return base.InnerInterface.VerifierChronologieRegistreVisaFiscal(adhesionAVerifier);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerifierChronologieRegistreVisaFiscal");
            }
        }

        /// <summary>
        /// Vérifie si le tiers souhaité porte bien l'adhésion valide du Visa Fiscal
        /// </summary>
        /// <param name="tiersId">Id du tiers à vérifier</param>
        /// <returns>Retourne un booléen si l'adhésion est valide 
		/// ou une liste NULL si le tiers n'est pas concerné par l'adhésion</returns>
        public virtual Lanlavik.Data.BusinessResult<bool>
            TiersPorteAdhesionVisaFiscalValide(
                System.Guid tiersId)
        {
            this.BeforeCall("TiersPorteAdhesionVisaFiscalValide");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // The bool travels inside BusinessResult, so a failure the service reports
                        // in the result does not throw and is not retried here.
                        return base.InnerInterface.TiersPorteAdhesionVisaFiscalValide(tiersId);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("TiersPorteAdhesionVisaFiscalValide");
            }
        }

        /// <summary>
        /// Vérifie puis retourne une erreur si un numéro de visa fiscal est déjà utilisé ou si le 
		/// numéro utilisé est le dernier numéro non valide sinon retourne null.
        /// </summary>
        /// <param name="partenaireId">Numéro du partenaire</param>
        /// <param name="numeroRegistre">Numéro saisi par l'utilisateur</param>
        /// <returns>Une erreur si le numéro de visa est utilisé sinon retourne null</returns>
        public virtual Lanlavik.Data.BusinessResult
            ValiderRegistreVisaFiscal(
                System.Guid partenaireId,
                int numeroRegistre)
        {
            this.BeforeCall("ValiderRegistreVisaFiscal");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // The result carries no value, only the outcome. A retry asks the service
                        // to validate the same partner and number again.
                        return base.InnerInterface.ValiderRegistreVisaFiscal(partenaireId, numeroRegistre);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ValiderRegistreVisaFiscal");
            }
        }

        /// <summary>
        /// Retourne le prochain numéro de registre disponible pour un cabinet (registre différent de 9999)
        /// </summary>
        /// <param name="partenaireId">Id de l'entreprise comptable concernée</param>
        /// <returns>Le prochain numéro de registre disponible</returns>
        public virtual Lanlavik.Data.BusinessResult<int>
            DonnerProchainNumeroRegistreDisponible(
                System.Guid partenaireId)
        {
            this.BeforeCall("DonnerProchainNumeroRegistreDisponible");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // Each attempt asks the service afresh, so the number returned is the one
                        // computed by the attempt that succeeded. Nothing here reserves it, and
                        // two callers can receive the same value.
                        return base.InnerInterface.DonnerProchainNumeroRegistreDisponible(partenaireId);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerProchainNumeroRegistreDisponible");
            }
        }

        /// <summary>
        /// Méthode vérifiant si le siret donné est déjà utilisé par un cabinet
        /// L'utilisation peut être qu'il est utilisé sur le cabinet Registre, Logiciel, EntrepriseComptable (AttribPrincipal)
        /// Sinon retourne null
        /// </summary>
        /// <param name="siret">Identifiant du cabinet confectionneur</param>
        /// <param name="codePartenaire">Identifiant du cabinet a verifier</param>
        /// <returns>Le nom du cabinet qui utilise déjà le SIRET sinon retourne null</returns>
        public virtual Lanlavik.Data.BusinessResult<string>
            EstSiretUtiliseParPartenaire(
                string siret,
				string codePartenaire)
        {
            this.BeforeCall("EstSiretUtiliseParPartenaire");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // The SIRET and the code are forwarded as given, with no format or length
                        // check in this layer.
                        return base.InnerInterface.EstSiretUtiliseParPartenaire(siret, codePartenaire);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("EstSiretUtiliseParPartenaire");
            }
        }

        /// <summary>
        /// Méthode vérifiant si le siret donné est déjà utilisé par un cabinet
        /// L'utilisation peut être qu'il est utilisé sur le cabinet Registre
        /// Sinon retourne null
        /// </summary>
        /// <param name="siret">Identifiant du cabinet confectionneur</param>
        /// <param name="codePartenaire">Identifiant du cabinet a verifier</param>
        /// <returns>Le nom du cabinet qui utilise déjà le SIRET sinon retourne null</returns>
        public virtual Lanlavik.Data.BusinessResult<string>
            EstSiretUtiliseParPartenaireCEC(
                string siret,
				string codePartenaire)
        {
            this.BeforeCall("EstSiretUtiliseParPartenaireCEC");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // Same argument shape as EstSiretUtiliseParPartenaire but a separate
                        // service operation and a separate hook name. Swapping the two calls
                        // changes which check the service runs.
                        return base.InnerInterface.EstSiretUtiliseParPartenaireCEC(siret, codePartenaire);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("EstSiretUtiliseParPartenaireCEC");
            }
        }

        /// <summary>
        /// Retourne le dernier numéro de registre valide par rapport au dernier numéro de registre saisi par le cabinet
        /// </summary>
        /// <param name="partenaireId">Id de l'entreprise comptable concernée</param>
        /// <returns>Le dernier numéro de registre valide</returns>
        public virtual Lanlavik.Data.BusinessResult<int>
            DonnerDernierNumeroRegistreValide(
                System.Guid partenaireId)
        {
            this.BeforeCall("DonnerDernierNumeroRegistreValide");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // The int result is returned inside BusinessResult and is not compared
                        // here with DonnerProchainNumeroRegistreDisponible. Any relation between
                        // the two numbers is the service's concern.
                        return base.InnerInterface.DonnerDernierNumeroRegistreValide(partenaireId);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerDernierNumeroRegistreValide");
            }
        }

        /// <summary>
        /// Méthode supprimant une convention du partenaire tiers passé en paramètre, concernant le type convention soit 
		/// mis en paramètre aussi
        /// </summary>
        /// <param name="typeConventionId">Le type de la convention à supprimer</param>
        /// <param name="partenaireEntrepriseTiersId">Partenaire EntrepriseComptable concerné par la convention à supprimer</param>
        /// <param name="tiersId">Client concerné par la suppression par rapport au partenaire</param>
        /// <returns>null s'il a a aucune erreur, sinon message coté serveur</returns>
        public virtual Lanlavik.Data.BusinessResult SupprimerConvention(System.Guid typeConventionId, System.Guid partenaireEntrepriseTiersId, System.Guid tiersId)
        {
            this.BeforeCall("SupprimerConvention");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // The three identifiers together select the convention to remove. A retry
                        // sends the same three values, and their order in the call must match the
                        // parameter order of the service operation.
                        return base.InnerInterface.SupprimerConvention(typeConventionId, partenaireEntrepriseTiersId, tiersId);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerConvention");
            }
        }

        /// <summary>
        /// Retourne la convention du partenaire tiers passé en paramètre, concernant le type convention soit 
		/// mis en paramètre aussi
        /// </summary>
        /// <param name="typeConventionId">Le type de la convention à lire</param>
        /// <param name="partenaireEntrepriseTiersId">Partenaire EntrepriseComptable concerné par la convention à lire</param>
        /// <param name="tiersId">Client concerné par la lecture par rapport au partenaire</param>
        /// <returns>Retourne la convention entre 2 partenaires confectionneurs sinon null ou 
		/// s'il a une erreur côté serveur</returns>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Partenaires.Convention>
            LireConvention(System.Guid typeConventionId, System.Guid partenaireEntrepriseTiersId, System.Guid tiersId)
        {
            this.BeforeCall("LireConvention");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // The same three identifiers as SupprimerConvention, in the same order. A
                        // null Convention inside a successful result is a normal outcome, not an
                        // exception, so it is not retried.
                        return base.InnerInterface.LireConvention(typeConventionId, partenaireEntrepriseTiersId, tiersId);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireConvention");
            }
        }

        /// <summary>
        /// Méthode pour ajouter ou modifier une ou plusieurs conventions
        /// </summary>
        /// <param name="listeConvention">Liste de convention à ajouter ou à modifier</param>
        /// <returns>un booleen pour savoir si l'enregistrement s'est bien passé ou non</returns>
        public virtual Lanlavik.Data.BusinessResult
            EnregistrerConvention(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.General.Tiers.Partenaires.Convention> listeConvention)
        {
            this.BeforeCall("EnregistrerConvention");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // The sequence is handed over as the same instance on every attempt. Null
                        // or empty input is forwarded without a check.
                        return base.InnerInterface.EnregistrerConvention(listeConvention);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerConvention");
            }
        }

        /// <summary>
        /// Permet d'obtenir les conventions avec des critères pert
        /// </summary>
        /// <param name="criteresConvention">Les critères de sélection</param>
        /// <returns>Les conventions voulues</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.Convention>>
            LireConventionCriteres(Lanlavik.CFGIP.General.Tiers.Partenaires.CriteresConvention criteresConvention)
        {
            this.BeforeCall("LireConventionCriteres");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // The criteria object is passed by reference to the inner call on each
                        // attempt and is not copied or altered in this layer.
                        return base.InnerInterface.LireConventionCriteres(criteresConvention);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("LireConventionCriteres");
            }
        }

        /// <summary>
        /// Met à jour avec la nouvelle liste pour un bon fonctionnement
		/// - il faut avoir obligatoirement un OGA et il n'y en a qu'un seul parmis les 3
		/// - supprimer un type de convention si il n'y a pas le bon OGA qui lui correspond
        /// </summary>
        /// <param name="dossierId">Le tiers référence</param>
        /// <param name="typeFlux">Le type de federation choisit par l'utilisateur</param>
        /// <param name="formatEDI">Le format EDI choisit par l'utilisateur</param>
        /// <returns>La liste des conventions mise à jour pour un bon fonctionnement</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.Convention>>
            ChargerListeConvention(System.Guid dossierId, Lanlavik.CFGIP.General.Parametres.Tiers.Convention.TypeFlux typeFlux, Lanlavik.CFGIP.General.Parametres.Tiers.FormatEDI formatEDI)
        {
            this.BeforeCall("ChargerListeConvention");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // The two enum values are forwarded as given. Values outside the declared
                        // members are not rejected here.
                        return base.InnerInterface.ChargerListeConvention(dossierId, typeFlux, formatEDI);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeConvention");
            }
        }

        /// <summary>
        /// Méthode vérifiant si il n'y a pas des type convention en double préalablement à l'enregistrement dans la base
        /// </summary>
        /// <param name="typeConventionId">Le type de la convention à lire</param>
        /// <returns>Retourne le type convention sinon null ou s'il a une erreur côté serveur</returns>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.TypeConvention>
            ChargerTypeConvention(System.Guid typeConventionId)
        {
            this.BeforeCall("ChargerTypeConvention");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // A single identifier is sent. A null TypeConvention inside the result
                        // reaches the caller unchanged.
                        return base.InnerInterface.ChargerTypeConvention(typeConventionId);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerTypeConvention");
            }
        }

        /// <summary>
        /// Méthode vérifiant si il n'y a pas des Partenaire Tiers en double préalablement
		/// à l'enregistrement dans la base
        /// </summary>
        /// <param name="dossierId">Le Tiers référence</param>
        /// <param name="partenaireId">Le partenaire de type OGA a ajouter</param>
        /// <returns>Retourne le partenaire tiers correspondant au tiers et oga passé en paramètre sinon NULL</returns>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTiers>
            ChargerPartenaireTiersOGA(System.Guid dossierId, System.Guid partenaireId)
        {
            this.BeforeCall("ChargerPartenaireTiersOGA");
            try
            {
                int tentative = 0;
                while (true)
                {
                    try
                    {
                        // The tiers identifier comes first and the partner identifier second.
                        // Swapping them still compiles, because both are Guid, but it sends a
                        // different request.
                        return base.InnerInterface.ChargerPartenaireTiersOGA(dossierId, partenaireId);
                    }
                    catch (System.Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, tentative))
                        {
                            throw;
                        }
                        tentative++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerPartenaireTiersOGA");
            }
        }
    }
}
