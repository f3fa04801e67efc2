//------------------------------------------------------------------------------
// The web reference proxy of WebServiceForSZ/Service1.asmx, in the form that Add Web
// Reference writes, holding only the operations that WebServiceClient calls.
//------------------------------------------------------------------------------

namespace webServiceDll.WebRef {
    
    [System.Web.Services.WebServiceBindingAttribute(Name="Service1Soap", Namespace="http://tempuri.org/")]
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public Service1() {
            // Starts from the address stored in the application settings; since Url is a public
            // property of SoapHttpClientProtocol, a caller can point the proxy elsewhere after
            // construction.
            this.Url = global::webServiceDll.Properties.Settings.Default.WebServiceDll_WebRef_Service1;
        }
        
        /// <summary>
        /// The attribute supplies the SOAPAction header and marks the call as document style; each
        /// operation below follows the same pattern of a synchronous Invoke whose first result is
        /// the return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sendDataToSer")]
        public string sendDataToSer(string uname, string pword, string equ_id, string pname, string pvalue, string time) {
            // Invoke serializes the array by position against this method's parameters, so the
            // order must match the signature exactly; a SOAP fault from the service surfaces as a
            // SoapException and transport failures as a WebException.
            object[] results = this.Invoke("sendDataToSer", new object[] {
                        uname,
                        pword,
                        equ_id,
                        pname,
                        pvalue,
                        time});
            // results[0] holds the return value, already deserialized to the declared string type,
            // so the cast converts nothing.
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sendDataToSerGrp")]
        public string sendDataToSerGrp(string uname, string pword, string equ_id, string group_id, string fun_id, string pname, string pvalue, string time) {
            // Same as sendDataToSer plus group_id and fun_id, which sit between equ_id and pname
            // in the message.
            object[] results = this.Invoke("sendDataToSerGrp", new object[] {
                        uname,
                        pword,
                        equ_id,
                        group_id,
                        fun_id,
                        pname,
                        pvalue,
                        time});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sendDataToSerGrp2")]
        public string sendDataToSerGrp2(string uname, string pword, string equ_id, string group_id, string pname, string pvalue, string time) {
            // Differs from sendDataToSerGrp only by leaving out fun_id.
            object[] results = this.Invoke("sendDataToSerGrp2", new object[] {
                        uname,
                        pword,
                        equ_id,
                        group_id,
                        pname,
                        pvalue,
                        time});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/updateDataToSerGrp")]
        public string updateDataToSerGrp(string uname, string pword, string equ_id, string group_id, string fun_id, string pvalue, string pcondi, string time) {
            // The new value pvalue precedes the condition pcondi here and no pname is sent, so a
            // wrapper that swapped the two arguments would still compile but send them in the
            // wrong slots.
            object[] results = this.Invoke("updateDataToSerGrp", new object[] {
                        uname,
                        pword,
                        equ_id,
                        group_id,
                        fun_id,
                        pvalue,
                        pcondi,
                        time});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/deleteDataToSerGrp")]
        public string deleteDataToSerGrp(string uname, string pword, string equ_id, string group_id, string fun_id, string pvalue, string time) {
            // Sends pvalue with no pname, in the same slot order that getDataFromSer uses.
            object[] results = this.Invoke("deleteDataToSerGrp", new object[] {
                        uname,
                        pword,
                        equ_id,
                        group_id,
                        fun_id,
                        pvalue,
                        time});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getDataFromSer")]
        public System.Data.DataSet getDataFromSer(string uname, string pword, string equ_id, string group_id, string fun_id, string pvalue, string time) {
            object[] results = this.Invoke("getDataFromSer", new object[] {
                        uname,
                        pword,
                        equ_id,
                        group_id,
                        fun_id,
                        pvalue,
                        time});
            // The serializer rebuilds the DataSet from the response XML; the example and the tests
            // read its Tables[0] through the pname, pvalue and time columns.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// This operation and the three after it send no uname or pword, only their two arguments.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getDataByLotAndWorkNo")]
        public string getDataByLotAndWorkNo(string lotnum, string workno) {
            object[] results = this.Invoke("getDataByLotAndWorkNo", new object[] {
                        lotnum,
                        workno});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Unlike the other two-argument operations, this one answers a DataSet rather than a
        /// string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getDataByPartnum")]
        public System.Data.DataSet getDataByPartnum(string partnum, string begindate) {
            object[] results = this.Invoke("getDataByPartnum", new object[] {
                        partnum,
                        begindate});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The answer is returned without parsing, so any status prefix in it reaches the caller
        /// unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CKTimeSPI")]
        public string CKTimeSPI(string sn, string pice) {
            object[] results = this.Invoke("CKTimeSPI", new object[] {
                        sn,
                        pice});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ReturnSPIBarmark")]
        public string ReturnSPIBarmark(string barcode, string side) {
            // Barcode goes before side, and values are matched by position, so callers must keep
            // that order.
            object[] results = this.Invoke("ReturnSPIBarmark", new object[] {
                        barcode,
                        side});
            return ((string)(results[0]));
        }
    }
}
