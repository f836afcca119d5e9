using System;
using System.CodeDom.Compiler;

namespace BulkWatermarkTool.SoftwareServices
{
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://drarezo.com/", ConfigurationName = "SoftwareServices.SoftwareSoap")]
    public interface SoftwareSoap
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://drarezo.com/GetCurrentVersion", ReplyAction = "*")]
        GetCurrentVersionResponse GetCurrentVersion(GetCurrentVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://drarezo.com/ActivateLicense", ReplyAction = "*")]
        ActivateLicenseResponse ActivateLicense(ActivateLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://drarezo.com/GetLicenseType", ReplyAction = "*")]
        GetLicenseTypeResponse GetLicenseType(GetLicenseTypeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://drarezo.com/CreateTransaction", ReplyAction = "*")]
        CreateTransactionResponse CreateTransaction(CreateTransactionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://drarezo.com/CreateLicense", ReplyAction = "*")]
        CreateLicenseResponse CreateLicense(CreateLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://drarezo.com/RecoverLicense", ReplyAction = "*")]
        RecoverLicenseResponse RecoverLicense(RecoverLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://drarezo.com/CompleteActivation", ReplyAction = "*")]
        CompleteActivationResponse CompleteActivation(CompleteActivationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://drarezo.com/MailingListEntry", ReplyAction = "*")]
        MailingListEntryResponse MailingListEntry(MailingListEntryRequest request);
    }
}
