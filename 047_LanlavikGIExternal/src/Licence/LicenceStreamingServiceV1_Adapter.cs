/*
 * Mirror of LicenceStreamingServiceV1Dynamic_ForWCF_Adapter. It derives from
 * StandardServiceStubBase<ILicenceStreamingServiceV1>, implements
 * ILicenceStreamingServiceV1Dynamic_ForWCF, and forwards each of the three methods unchanged to
 * InnerInterface. Each call is wrapped in BeforeCall, a retry loop governed by OnExceptionCall,
 * and AfterCall in a finally. No constructor is declared, so the base class's parameterless
 * constructor is used.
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
public class LicenceStreamingServiceV1_Adapter: StandardServiceStubBase<ILicenceStreamingServiceV1>, ILicenceStreamingServiceV1Dynamic_ForWCF {
public virtual Lanlavik.ServiceModel.SimpleStreamResponse ObtientLicenceSecondaire(LicenceSecondaireParametres param)
        {
            this.BeforeCall("ObtientLicenceSecondaire");
            try {
            int attempt = 0;
            while (true) {
            try {
            // A retry repeats the whole inner call with the same param object.
            return this.InnerInterface.ObtientLicenceSecondaire(param);
}
catch (Exception e) {
// The first failure reports attempt 0. A false answer rethrows with the original stack trace.
if (!this.OnExceptionCall(e, attempt)) {
throw ;
}
attempt++;
}
}
}
 finally {
this.AfterCall("ObtientLicenceSecondaire");
}
 }public virtual Lanlavik.GI.External.Streaming.ResponseGIBaseExterne MettreAJourLicence(MettreAJourLicenceParametres parametres)
        {
            // Same sequence for MettreAJourLicence, passing parametres unchanged.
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
            // Same sequence for IntegrerLicenceSecondaire, passing parametres unchanged.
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
 }
}
}
