/*
 * SOAP client over HTTP built on SoapHttpClientProtocol, which sends to whatever Url the caller
 * sets. Each method packs its arguments into an object array and calls Invoke with the operation
 * name, and its SoapDocumentMethod attribute supplies the action and namespaces.
 */
namespace ValbeRa.localhost {
    using System;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBinding(Name="wbdSoap", Namespace="http://tempuri.org/")]
    public class wbd : SoapHttpClientProtocol {
        
        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/VerbindungsTest", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool VerbindungsTest() {
            // With no arguments, the boolean answer is the first element of the returned array,
            // and a SOAP fault surfaces as an exception.
            object[] results = this.Invoke("VerbindungsTest", new object[0]);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/IsFileOK", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool IsFileOK(string name, long length, DateTime lastWriteTime) {
            // Invoke maps this array onto the request by position, so it must follow the declared
            // parameter order.
            object[] results = this.Invoke("IsFileOK", new object[] {
                        name,
                        length,
                        lastWriteTime});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/AppendChunk", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void AppendChunk(string name, byte[] chunk, long offset, DateTime lastWriteTime) {
            // The void operation discards its response, so success shows only in the absence of an
            // exception.
            this.Invoke("AppendChunk", new object[] {
                        name,
                        chunk,
                        offset,
                        lastWriteTime});
        }
    }
}
