/*
 * Adapter that exposes ILicenceStreamingServiceV1 on top of a ServiceProxyBase over
 * ILicenceStreamingServiceV1Dynamic_ForWCF. Each of the three methods passes its single parameters
 * object unchanged to InnerInterface and returns the inner result as is. Each call is wrapped in
 * BeforeCall, a retry loop ruled by OnExceptionCall, and AfterCall. The constructor only passes
 * the endpoint configuration name, the configuration file, the client context and the service
 * provider to the base class.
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
public class LicenceStreamingServiceV1Dynamic_ForWCF_Adapter: ServiceProxyBase<ILicenceStreamingServiceV1Dynamic_ForWCF>, ILicenceStreamingServiceV1 {
public LicenceStreamingServiceV1Dynamic_ForWCF_Adapter(System.String endpointConfigurationName, System.String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) 
        : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
}
public virtual Lanlavik.ServiceModel.SimpleStreamResponse ObtientLicenceSecondaire(LicenceSecondaireParametres param)
        {
            this.BeforeCall("ObtientLicenceSecondaire");
            try {
            int attempt = 0;
            while (true) {
            try {
            // InnerInterface is read again on each attempt, and the same param object is passed
            // each time.
            return this.InnerInterface.ObtientLicenceSecondaire(param);
}
catch (Exception e) {
// A false answer rethrows; otherwise attempt goes from 0 upward and the call is repeated.
if (!this.OnExceptionCall(e, attempt)) {
throw ;
}
attempt++;
}
}
}
 finally {
// Runs once per call whatever the number of attempts.
this.AfterCall("ObtientLicenceSecondaire");
}
 }public virtual Lanlavik.GI.External.Streaming.ResponseGIBaseExterne MettreAJourLicence(MettreAJourLicenceParametres parametres)
        {
            // Same sequence for MettreAJourLicence, returning the inner ResponseGIBaseExterne
            // unchanged.
            this.BeforeCall("MettreAJourLicence");
            try {
            int attempt = 0;
            while (true) {
            try {
            return this.InnerInterface.MettreAJourLicence(parametres);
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
 }public virtual Lanlavik.GI.External.Streaming.ResponseGIBaseExterne IntegrerLicenceSecondaire(LicenceSecondaireStreamParametres parametres)
        {
            // Same sequence for IntegrerLicenceSecondaire.
            this.BeforeCall("IntegrerLicenceSecondaire");
            try {
            int attempt = 0;
            while (true) {
            try {
            return this.InnerInterface.IntegrerLicenceSecondaire(parametres);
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
 }}
}
