namespace Quanerel.MSG.Assistant.OSSServiceReference {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="OSSServiceReference.OSSServiceSoap")]
    public interface OSSServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Login", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string Login(string operId, string operPwd, string openId, string hashCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetConsignmentList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetConsignmentList(string openId, string beginDate, string endDate, string hashCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDogList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetDogList(string openId, string dogId, string hashCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSerialList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetSerialList(string openId, string serialId, string hashCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAccountInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetAccountInfo(string openId, string hashCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBulletinList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetBulletinList(string openId, string hashCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBulletinInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetBulletinInfo(string openId, double bulletinId, string hashCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/OSSLogin", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string OSSLogin(string operId, string operPwd, string hashCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetOrganInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetOrganInfo(string organNo, string hashCode);
    }
}
