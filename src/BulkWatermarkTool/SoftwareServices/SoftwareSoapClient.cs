/*
 * Wraps four service operations in typed request and response messages so that WCF can send them
 * as SOAP calls. Each client method builds a request, fills the fields of its body, sends it
 * through the channel ClientBase opens from the configured endpoint, and returns the single string
 * found in the response body. The messages are unwrapped, so the Name on each body member becomes
 * the element directly inside the SOAP body. The DataContract namespace on each body must match
 * the service's namespace, or its fields will not bind. The empty message classes at the end carry
 * no fields.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace BulkWatermarkTool.SoftwareServices
{
    /// <summary>
    /// Client of the licence and update service, in the shape "Add Service Reference" gives the
    /// SoftwareSoap contract. The endpoint comes from the SoftwareServices.SoftwareSoap client entry
    /// of App.config; ProductManagerClient points Endpoint.Address at the "Activation" link.
    /// </summary>
    public class SoftwareSoapClient : ClientBase<SoftwareSoap>
    {
        /// <summary>
        /// Sends only the product name. Any communication error or SOAP fault from the channel
        /// reaches the caller, because nothing here catches it.
        /// </summary>
        public string GetCurrentVersion(string productName)
        {
            GetCurrentVersionRequest inValue = new GetCurrentVersionRequest();
            inValue.Body = new GetCurrentVersionRequestBody();
            inValue.Body.productName = productName;
            // The call is synchronous: it returns once the reply has been read and its body
            // unwrapped into GetCurrentVersionResult.
            return base.Channel.GetCurrentVersion(inValue).Body.GetCurrentVersionResult;
        }

        /// <summary>
        /// The three arguments go into the request body under their own names. The wire order is
        /// set by the DataMember Order values, not by the order of the assignments below.
        /// </summary>
        public string ActivateLicense(string licenseKey, string computerName, string version)
        {
            ActivateLicenseRequest inValue = new ActivateLicenseRequest();
            inValue.Body = new ActivateLicenseRequestBody();
            inValue.Body.licenseKey = licenseKey;
            inValue.Body.computerName = computerName;
            inValue.Body.version = version;
            return base.Channel.ActivateLicense(inValue).Body.ActivateLicenseResult;
        }

        /// <summary>
        /// Same pattern as GetCurrentVersion, with the licence key as the only field.
        /// </summary>
        public string GetLicenseType(string licenseKey)
        {
            GetLicenseTypeRequest inValue = new GetLicenseTypeRequest();
            inValue.Body = new GetLicenseTypeRequestBody();
            inValue.Body.licenseKey = licenseKey;
            return base.Channel.GetLicenseType(inValue).Body.GetLicenseTypeResult;
        }

        /// <summary>
        /// Same pattern again; the single field is sent under the element name "key".
        /// </summary>
        public string CompleteActivation(string key)
        {
            CompleteActivationRequest inValue = new CompleteActivationRequest();
            inValue.Body = new CompleteActivationRequestBody();
            inValue.Body.key = key;
            return base.Channel.CompleteActivation(inValue).Body.CompleteActivationResult;
        }
    }

    /// <summary>
    /// IsWrapped = false adds no wrapper element of its own. The body member's Name supplies the
    /// element that names the operation.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class GetCurrentVersionRequest
    {
        [MessageBodyMember(Name = "GetCurrentVersion", Namespace = "http://drarezo.com/", Order = 0)]
        public GetCurrentVersionRequestBody Body;
    }

    [DataContract(Namespace = "http://drarezo.com/")]
    public class GetCurrentVersionRequestBody
    {
        /// <summary>
        /// With EmitDefaultValue = false, a null productName is left out of the message rather than
        /// sent as a nil element.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string productName;
    }

    [MessageContract(IsWrapped = false)]
    public class GetCurrentVersionResponse
    {
        [MessageBodyMember(Name = "GetCurrentVersionResponse", Namespace = "http://drarezo.com/", Order = 0)]
        public GetCurrentVersionResponseBody Body;
    }

    [DataContract(Namespace = "http://drarezo.com/")]
    public class GetCurrentVersionResponseBody
    {
        /// <summary>
        /// If the service omits this element, the field stays null, and the client method returns
        /// null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string GetCurrentVersionResult;
    }

    [MessageContract(IsWrapped = false)]
    public class ActivateLicenseRequest
    {
        [MessageBodyMember(Name = "ActivateLicense", Namespace = "http://drarezo.com/", Order = 0)]
        public ActivateLicenseRequestBody Body;
    }

    [DataContract(Namespace = "http://drarezo.com/")]
    public class ActivateLicenseRequestBody
    {
        /// <summary>
        /// Orders 0, 1 and 2 fix the element sequence as licenseKey, computerName, version. The
        /// service reads them in that order.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string licenseKey;

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string computerName;

        [DataMember(EmitDefaultValue = false, Order = 2)]
        public string version;
    }

    [MessageContract(IsWrapped = false)]
    public class ActivateLicenseResponse
    {
        [MessageBodyMember(Name = "ActivateLicenseResponse", Namespace = "http://drarezo.com/", Order = 0)]
        public ActivateLicenseResponseBody Body;
    }

    [DataContract(Namespace = "http://drarezo.com/")]
    public class ActivateLicenseResponseBody
    {
        /// <summary>
        /// The activation reply is passed back unchanged as a string; the client does not interpret
        /// it.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string ActivateLicenseResult;
    }

    [MessageContract(IsWrapped = false)]
    public class GetLicenseTypeRequest
    {
        [MessageBodyMember(Name = "GetLicenseType", Namespace = "http://drarezo.com/", Order = 0)]
        public GetLicenseTypeRequestBody Body;
    }

    [DataContract(Namespace = "http://drarezo.com/")]
    public class GetLicenseTypeRequestBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string licenseKey;
    }

    [MessageContract(IsWrapped = false)]
    public class GetLicenseTypeResponse
    {
        [MessageBodyMember(Name = "GetLicenseTypeResponse", Namespace = "http://drarezo.com/", Order = 0)]
        public GetLicenseTypeResponseBody Body;
    }

    [DataContract(Namespace = "http://drarezo.com/")]
    public class GetLicenseTypeResponseBody
    {
        /// <summary>
        /// The licence type arrives as plain text; converting it to anything else is up to the
        /// caller.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string GetLicenseTypeResult;
    }

    [MessageContract(IsWrapped = false)]
    public class CompleteActivationRequest
    {
        [MessageBodyMember(Name = "CompleteActivation", Namespace = "http://drarezo.com/", Order = 0)]
        public CompleteActivationRequestBody Body;
    }

    [DataContract(Namespace = "http://drarezo.com/")]
    public class CompleteActivationRequestBody
    {
        /// <summary>
        /// The element name "key" must match the service's parameter name exactly.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string key;
    }

    [MessageContract(IsWrapped = false)]
    public class CompleteActivationResponse
    {
        [MessageBodyMember(Name = "CompleteActivationResponse", Namespace = "http://drarezo.com/", Order = 0)]
        public CompleteActivationResponseBody Body;
    }

    [DataContract(Namespace = "http://drarezo.com/")]
    public class CompleteActivationResponseBody
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string CompleteActivationResult;
    }

    // Operations of the service that nothing in the program calls: declared for the contract only.
    [MessageContract]
    public class CreateTransactionRequest { }

    [MessageContract]
    public class CreateTransactionResponse { }

    [MessageContract]
    public class CreateLicenseRequest { }

    [MessageContract]
    public class CreateLicenseResponse { }

    [MessageContract]
    public class RecoverLicenseRequest { }

    [MessageContract]
    public class RecoverLicenseResponse { }

    [MessageContract]
    public class MailingListEntryRequest { }

    [MessageContract]
    public class MailingListEntryResponse { }
}
