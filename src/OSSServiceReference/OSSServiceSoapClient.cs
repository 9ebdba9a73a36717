/*
 * A WCF ClientBase proxy for the OSS SOAP contract. Each constructor hands an endpoint
 * configuration name, an address or a binding to the base class. Each operation passes its
 * arguments unchanged to the base Channel and returns the service's string reply. No state is kept
 * beyond the channel the base class owns, so the endpoint must be resolvable before the first call
 * opens it. Faults and communication errors from the channel reach the caller as exceptions.
 */
namespace Quanerel.MSG.Assistant.OSSServiceReference {
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class OSSServiceSoapClient : System.ServiceModel.ClientBase<Quanerel.MSG.Assistant.OSSServiceReference.OSSServiceSoap>, Quanerel.MSG.Assistant.OSSServiceReference.OSSServiceSoap {
        /// <summary>
        /// The parameterless form takes its binding and address from the client endpoint for this
        /// contract in the application configuration.
        /// </summary>
        public OSSServiceSoapClient() {
        }

        public OSSServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public OSSServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public OSSServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public OSSServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Every operation carries a hashCode alongside its own arguments, and the proxy passes it
        /// through untouched.
        /// </summary>
        public string Login(string operId, string operPwd, string openId, string hashCode) {
            return base.Channel.Login(operId, operPwd, openId, hashCode);
        }

        public string GetConsignmentList(string openId, string beginDate, string endDate, string hashCode) {
            return base.Channel.GetConsignmentList(openId, beginDate, endDate, hashCode);
        }

        public string GetDogList(string openId, string dogId, string hashCode) {
            return base.Channel.GetDogList(openId, dogId, hashCode);
        }

        public string GetSerialList(string openId, string serialId, string hashCode) {
            return base.Channel.GetSerialList(openId, serialId, hashCode);
        }

        public string GetAccountInfo(string openId, string hashCode) {
            return base.Channel.GetAccountInfo(openId, hashCode);
        }

        public string GetBulletinList(string openId, string hashCode) {
            return base.Channel.GetBulletinList(openId, hashCode);
        }

        /// <summary>
        /// bulletinId travels as a double, matching the contract interface.
        /// </summary>
        public string GetBulletinInfo(string openId, double bulletinId, string hashCode) {
            return base.Channel.GetBulletinInfo(openId, bulletinId, hashCode);
        }

        public string OSSLogin(string operId, string operPwd, string hashCode) {
            return base.Channel.OSSLogin(operId, operPwd, hashCode);
        }

        public string GetOrganInfo(string organNo, string hashCode) {
            return base.Channel.GetOrganInfo(organNo, hashCode);
        }
    }
}
