using System.Collections.Generic;
using System.IO;
using System.Net.Http.Headers;
using System.Net.Http;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme;
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses;
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses.Jwt;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Compta.Plateforme.Accesseurs.Administrations;

namespace Lanlavik.Compta.Plateforme.Accesseurs;

/// <summary>
/// Classe de base pour tous les accésseurs liés à un dossier.
/// </summary>
public abstract class DossierAccesseurBase : AccesseurBase
{

    protected DossierAccesseurBase(ContexteAccesseur contexteAccesseur) : base(contexteAccesseur)
    {
    }

    #region Gestion des verbes HTTP
    protected BusinessResult<TOut> ExecuteGet<TOut>(string uri,
        DossierPlateforme dossierPlateforme,
        string callerId,
        byte[] secret,
        Dictionary<string, string> parametresUri = null,
        Dictionary<string, string> headers = null
    )  => ExecuteRequest<TOut>(HttpMethod.Get, uri, dossierPlateforme, callerId, secret, parametresUri, headers, isJsonPatch: false);

    protected virtual BusinessResult ExecutePatch<TIn>(string uri,
        DossierPlateforme dossierPlateforme,
        TIn body,
        string callerId,
        byte[] secret,
        Dictionary<string, string> parametresUri = null,
        Dictionary<string, string> headers = null,
        bool isJsonPatch = false
     ) => ExecuteRequest(new HttpMethod("PATCH"), uri, dossierPlateforme, callerId, secret, body, parametresUri, headers, isJsonPatch);

    protected virtual BusinessResult ExecutePut<TIn>(string uri,
        DossierPlateforme dossierPlateforme,
        TIn body,
        string callerId,
        byte[] secret,
        Dictionary<string, string> parametresUri = null,
        Dictionary<string, string> headers = null
        ) => ExecuteRequest(HttpMethod.Put, uri, dossierPlateforme, callerId, secret, body, parametresUri, headers);

    protected virtual BusinessResult<TOut> ExecutePost<TIn, TOut>(string uri,
        DossierPlateforme dossierPlateforme,
        string callerId,
        byte[] secret,
        TIn body = default,
        Dictionary<string, string> parametresUri = null,
        Dictionary<string, string> headers = null
        ) where TIn:new() => ExecuteRequest<TIn, TOut>(HttpMethod.Post, uri, dossierPlateforme, callerId, secret, body, parametresUri, headers);

    protected virtual BusinessResult<TOut> ExecutePost<TOut>(string uri,
        DossierPlateforme dossierPlateforme,
        string callerId, 
        byte[] secret,
        Dictionary<string, string> parametresUri = null,
        Dictionary<string, string> headers = null
        ) => ExecuteRequest<TOut>(HttpMethod.Post, uri, dossierPlateforme, callerId, secret, parametresUri, headers);

    protected virtual BusinessResult ExecuteDelete(string uri,
        DossierPlateforme dossierPlateforme,
        string callerId, 
        byte[] secret, 
        Dictionary<string, string> parametresUri = null,
        Dictionary<string, string> headers = null
        ) => ExecuteRequest(HttpMethod.Delete, uri, dossierPlateforme, callerId, secret, parametresUri: parametresUri, headers: headers);

    /// <summary>
    /// Exécute un appel HTTP qui ne retourne pas de contenu.
    /// </summary>
    protected virtual BusinessResult ExecuteRequest(HttpMethod methode,
       string uri,
       DossierPlateforme dossierPlateforme,
       string callerId,
       byte[] secret,
       Dictionary<string, string> parametresUri = null,
       Dictionary<string, string> headers = null,
       bool isJsonPatch = false)
       => ExecuteRequest<EmptyBody, EmptyOut>(methode, uri, dossierPlateforme, callerId, secret, new EmptyBody(), parametresUri, headers, isJsonPatch);

    /// <summary>
    /// Exécute un appel HTTP avec un contenu dans le body, mais ne retourne pas de contenu.
    /// </summary>
    protected virtual BusinessResult ExecuteRequest<TIn>(HttpMethod methode,
        string uri,
        DossierPlateforme dossierPlateforme,
        string callerId,
        byte[] secret,
        TIn body,
        Dictionary<string, string> parametresUri = null,
        Dictionary<string, string> headers = null,
        bool isJsonPatch = false)
        => ExecuteRequest<TIn, EmptyOut>(methode, uri, dossierPlateforme, callerId, secret, body, parametresUri, headers, isJsonPatch);

    /// <summary>
    /// Exécute un appel HTTP sans contenu dans le body, retourne du contenu dans le body de la réponse.
    /// </summary>
    protected virtual BusinessResult<TOut> ExecuteRequest<TOut>(HttpMethod methode,
        string uri,
        DossierPlateforme dossierPlateforme,
        string callerId,
        byte[] secret,
        Dictionary<string, string> parametresUri = null,
        Dictionary<string, string> headers = null,
        bool isJsonPatch = false)
        => ExecuteRequest<EmptyBody, TOut>(methode, uri, dossierPlateforme, callerId, secret, new EmptyBody(), parametresUri, headers, isJsonPatch);

    /// <summary>
    /// Exécute un appel HTTP avec un contenu dans le body, retourne du contenu dans le body de la réponse.
    /// </summary>
    protected virtual BusinessResult<TOut> ExecuteRequest<TIn, TOut>(HttpMethod methode,
        string uri,
        DossierPlateforme dossierPlateforme,
        string callerId,
        byte[] secret,
        TIn body = default,
        Dictionary<string, string> parametresUri = null,
        Dictionary<string, string> headers = null,
        bool isJsonPatch = false)
    {
        var brResult = new BusinessResult<TOut>();

        headers ??= new Dictionary<string, string>();
        brResult.Merge(InitialiserHeaderJwt(dossierPlateforme, callerId, headers));

        if (!brResult.IsSuccess)
        {
            return brResult; // En cas d'erreur lors de la gestion du header, on retourne l'erreur sans exécuter l'appel.
        }

        var premierAppel = ExecuterAppelPlateforme<TIn, TOut>(methode, uri, callerId, secret, body, parametresUri, headers, isJsonPatch);
        brResult.Merge(premierAppel);

        if (brResult.IsSuccess)
        {
            brResult.Value = premierAppel.Value;
            return brResult;
        }
        else if (brResult.HasViolations(COBusinessErrorKinds.Echanges.Plateforme.UnauthorizedJwt))
        {
            var brRenouvellementToken = InitialiserHeaderJwt(dossierPlateforme, callerId, headers, forcerNouveauToken: true);
            brResult.Merge(brRenouvellementToken);
            if (brRenouvellementToken.IsSuccess)
            {
                brResult.Clear(COBusinessErrorKinds.Echanges.Plateforme.UnauthorizedJwt);
            }
            else
            {
                return brResult;
            }

            var deuxiemeAppel = ExecuterAppelPlateforme<TIn, TOut>(methode, uri, callerId, secret, body, parametresUri, headers, isJsonPatch);
            brResult.Merge(deuxiemeAppel);

            if (brResult.IsSuccess)
            {
                brResult.Value = deuxiemeAppel.Value;
                return brResult;
            }
        }

        if (EstDomaineDossierACreerSurBaseMetier(brResult))
        {
            var brInitDomaineDossier = InitialiserDomaineDossierSurBaseMetier(dossierPlateforme);
            if (brInitDomaineDossier.IsSuccess)
            {
                PurgerErreurDomaineDossierACreerSurBaseMetier(brResult);
            }
            brResult.Merge(brInitDomaineDossier);
            if (brResult.IsSuccess)
            {
                var resultatSecondeTentative = ExecuterAppelPlateforme<TIn, TOut>(methode, uri, callerId, secret, body, parametresUri, headers, isJsonPatch);
                brResult.Merge(resultatSecondeTentative);
                if (brResult.IsSuccess)
                {
                    brResult.Value = resultatSecondeTentative.Value;
                }
            }
        }

        return brResult;
    }

    private BusinessResult<TOut> ExecuterAppelPlateforme<TIn, TOut>(HttpMethod methode, 
        string uri, 
        string callerId, 
        byte[] secret, 
        TIn body, 
        Dictionary<string, string> parametresUri, 
        Dictionary<string, string> headers, 
        bool isJsonPatch)
    {
        BusinessResult<TOut> resultat;
        if (typeof(TOut) == typeof(StreamReader))
        {
            resultat = (BusinessResult<TOut>)(object)_plateformeWebApiHelper.ExecuteRequest(methode, uri, callerId, secret, body, parametresUri, headers, isJsonPatch);
        }
        else
        {
            resultat = _plateformeWebApiHelper.ExecuteRequest<TIn, TOut>(methode, uri, callerId, secret, body, parametresUri, headers, isJsonPatch);
        }
        return resultat;
    }

    #endregion

    #region Gestion des headers
    /// <summary>
    /// Initialise le header JWT utilisé dans les appels à la plateforme.
    /// </summary>
    /// <param name="forcerNouveauToken">
    /// <para>true : Force la création d'un nouveau token.</para>
    /// <para>ATTENTION : A utiliser avec précaution car il est possible que la fonction soit appelée en même temps par plusieurs
    /// threads.</para>
    /// </param>
    protected virtual BusinessResult InitialiserHeaderJwt(DossierPlateforme dossierPlateforme, string callerId, Dictionary<string, string> headers, bool forcerNouveauToken = false)
    {
        var br = new BusinessResult();

        if (string.IsNullOrEmpty(dossierPlateforme.CleConfiance))
        {
            br.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.LienDossierNonPresent", dossierPlateforme.CodeDossier);
            return br;
        }

        var brTokenInitial = ObtenirTokenDossierPourBaseMetier(dossierPlateforme, callerId, forcerNouveauToken);
        br.Merge(brTokenInitial);

        if (br.IsSuccess)
        {
            var headerTokenInitial = new AuthenticationHeaderValue(ConstantesJwt.AuthorizatonSchemeBearer, brTokenInitial.Value);
            headers[ConstantesJwt.HeaderJwt] = headerTokenInitial.ToString();
            return br;
        }

        var brDossierEnregistre = GestionErreurDomaineDossierACreerSurAdministration(br, dossierPlateforme);
        br.Merge(brDossierEnregistre);

        if (br.IsSuccess && brDossierEnregistre.Value)
        {
            var brNouveauToken = ObtenirTokenDossierPourBaseMetier(dossierPlateforme, callerId, forcerNouveauToken);
            br.Merge(brNouveauToken);

            if (br.IsSuccess)
            {
                var headerNouveauToken = new AuthenticationHeaderValue(ConstantesJwt.AuthorizatonSchemeBearer, brNouveauToken.Value);
                headers[ConstantesJwt.HeaderJwt] = headerNouveauToken.ToString();
            }
        }

        return br;
    }

    /// <summary>
    /// Enregistre le dossier sur la plateforme lorsque les erreurs du business result d'origine indiquent un dossier inexistant
    /// ou un code dossier incohérent. La valeur retournée indique si un enregistrement a été tenté.
    /// </summary>
    protected virtual BusinessResult<bool> GestionErreurDomaineDossierACreerSurAdministration(BusinessResult brOrigine, DossierPlateforme dossierPlateforme)
    {
        var br = new BusinessResult<bool>();

        var brDossierInexistant = brOrigine.HasViolations(COBusinessErrorKinds.Echanges.Plateforme.DossierInexistant);
        var brRecodifCodeDossier = brOrigine.HasViolations(COBusinessErrorKinds.Echanges.Plateforme.CodeDossierIncoherent) && EstRecodificationCodeDossierPossible(dossierPlateforme);

        if (brDossierInexistant || brRecodifCodeDossier)
        {
            br.Value = true;
            var dossierAccesseur = new DossierAccesseur(_contexteAccesseur);
            br.Merge(dossierAccesseur.EnregistrerDossier(dossierPlateforme));

            if (br.IsSuccess)
            {
                brOrigine.Clear(COBusinessErrorKinds.Echanges.Plateforme.DossierInexistant);
                brOrigine.Clear(COBusinessErrorKinds.Echanges.Plateforme.CodeDossierIncoherent);
            }
        }
        else if (EstEchangeFichierNonInitieParProprietaire(dossierPlateforme))
        {
            brOrigine.Clear(COBusinessErrorKinds.Echanges.Plateforme.CodeDossierIncoherent);
            brOrigine.AddError(COBusinessErrorKinds.Echanges.Plateforme.CodeDossierIncoherent, "ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.ErreurCodeDossierIncoherent");
        }

        return br;
    }

    /// <summary>
    /// Assez spécifique aux activités qui peuvent impacter l'image d'un dossier (migration disque, renommage, etc.)
    /// </summary>
    protected virtual bool EstRecodificationCodeDossierPossible(DossierPlateforme dossierPlateforme)
    {
        return true;
    }

    /// <summary>
    /// Permet de déterminer si le flux est un flux d'un dossier à uploader et non d'un paramètre d'un code dossier pour le recodifier
    /// </summary>
    protected virtual bool EstEchangeFichierNonInitieParProprietaire(DossierPlateforme dossierPlateforme)
    {
        return false;
    }

    /// <summary>
    /// Obtient un token pour le dossier.
    /// </summary>
    /// <param name="forcerNouveauToken">
    /// <para>true : Force la création du token.</para>
    /// <para>ATTENTION : A utiliser avec précaution car il est possible que la fonction soit appelée en même temps par plusieurs
    /// threads.</para>
    /// </param>
    protected abstract BusinessResult<string> ObtenirTokenDossierPourBaseMetier(DossierPlateforme dossierPlateforme, string callerId, bool forcerNouveauToken = false);

    /// <summary>
    /// Enregistre un dossier à partir du code de la base métier.
    /// </summary>
    protected abstract BusinessResult InitialiserDomaineDossierSurBaseMetier(DossierPlateforme dossierPlateforme);
    #endregion

    /// <summary>
    /// Permet de déterminer si le code dossier requis dans le business result est un code d'un dossier qui n'a pas été sauvegardé dans la base des dossiers
    /// </summary>
    protected abstract bool EstDomaineDossierACreerSurBaseMetier(BusinessResult brAAnalyser);
    protected abstract void PurgerErreurDomaineDossierACreerSurBaseMetier(BusinessResult brAPurger);
}
