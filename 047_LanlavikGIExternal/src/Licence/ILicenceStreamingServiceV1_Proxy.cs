/*
 * Proxy for ILicenceStreamingServiceV1. Unlike the other proxies, each of its three methods takes
 * a single parameters object and no ExternalContextV1. ObtientLicenceSecondaire casts its reply to
 * SimpleStreamResponse, while MettreAJourLicence and IntegrerLicenceSecondaire cast theirs to
 * ResponseGIBaseExterne. Every call goes through CallMethod inside BeforeCall, a retry loop ruled
 * by OnExceptionCall, and AfterCall in a finally.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.GI.External.Licence;
using Lanlavik.GI.External.Streaming;

namespace Lanlavik.GI.External.Licence {
public class ILicenceStreamingServiceV1_Proxy: SingleChannelProxyBase, ILicenceStreamingServiceV1 {
public ILicenceStreamingServiceV1_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) 
        : base(caller, serviceProvider, clientContext) {
}
/// <summary>
/// Sends param as the only request parameter and returns the reply cast to SimpleStreamResponse.
/// </summary>
public virtual Lanlavik.ServiceModel.SimpleStreamResponse ObtientLicenceSecondaire(LicenceSecondaireParametres param)
        {
            this.BeforeCall("ObtientLicenceSecondaire");
            try {
            int attempt = 0;
            while (true) {
            try {
            // The wrapper is tagged with the declared type LicenceSecondaireParametres and rebuilt
            // on each attempt.
            Lanlavik.ServiceModel.SingleChannelCallParameter paramField = new Lanlavik.ServiceModel.SingleChannelCallParameter(param, typeof(LicenceSecondaireParametres), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // A reply that is not a SimpleStreamResponse fails the cast inside the try and is
            // handled like a call failure.
            return ((Lanlavik.ServiceModel.SimpleStreamResponse)(this.CallMethod(typeof(ILicenceStreamingServiceV1), "ObtientLicenceSecondaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                        paramField})));
}
catch (Exception e) {
// A false answer from OnExceptionCall rethrows with the original stack trace; the first failure
// reports attempt 0.
if (!this.OnExceptionCall(e, attempt)) {
throw ;
}
attempt++;
}
}
}
 finally {
// Runs once per call after success or the final rethrow.
this.AfterCall("ObtientLicenceSecondaire");
}
 }/// <summary>
/// Met A Jour Licence.
/// </summary>
/// <result>
/// Met A Jour Licence.
/// </result><param name="parametres">
/// Parametres.
/// </param>
public virtual Lanlavik.GI.External.Streaming.ResponseGIBaseExterne MettreAJourLicence(MettreAJourLicenceParametres parametres)
        {
            // Same sequence, with parametres typed as MettreAJourLicenceParametres and the reply
            // cast to ResponseGIBaseExterne.
            this.BeforeCall("MettreAJourLicence");
            try {
            int attempt = 0;
            while (true) {
            try {
            Lanlavik.ServiceModel.SingleChannelCallParameter parametresField = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametres, typeof(MettreAJourLicenceParametres), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            return ((Lanlavik.GI.External.Streaming.ResponseGIBaseExterne)(this.CallMethod(typeof(ILicenceStreamingServiceV1), "MettreAJourLicence", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                        parametresField})));
}
catch (Exception e) {
if (!this.OnExceptionCall(e, attempt)) {
throw ;
}
attempt++;
}
}
}
 finally {
this.AfterCall("MettreAJourLicence");
}
 }/// <summary>
/// Integrer Licence Secondaire.
/// </summary>
/// <result>
/// Integrer Licence Secondaire.
/// </result><param name="parametres">
/// Parametres.
/// </param>
public virtual Lanlavik.GI.External.Streaming.ResponseGIBaseExterne IntegrerLicenceSecondaire(LicenceSecondaireStreamParametres parametres)
        {
            // Same sequence, with parametres typed as LicenceSecondaireStreamParametres.
            this.BeforeCall("IntegrerLicenceSecondaire");
            try {
            int attempt = 0;
            while (true) {
            try {
            Lanlavik.ServiceModel.SingleChannelCallParameter parametresField = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametres, typeof(LicenceSecondaireStreamParametres), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
            // The name string must match the interface method, because CallMethod receives only
            // the name, the interface type and the single parameter.
            return ((Lanlavik.GI.External.Streaming.ResponseGIBaseExterne)(this.CallMethod(typeof(ILicenceStreamingServiceV1), "IntegrerLicenceSecondaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                        parametresField})));
}
catch (Exception e) {
if (!this.OnExceptionCall(e, attempt)) {
throw ;
}
attempt++;
}
}
}
 finally {
this.AfterCall("IntegrerLicenceSecondaire");
}
 }
}
}
