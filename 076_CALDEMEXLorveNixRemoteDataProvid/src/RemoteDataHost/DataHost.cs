/*
 * SOAP client proxy for the remote service's ExecuteDataSet operation, offered both as a blocking
 * call and as a Begin/End pair. Each form sends only the command text and gets back a DataSet plus
 * a row count delivered as an out value.
 */
using System;
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.ComponentModel;
using System.Web.Services.Description;

namespace CALDEMEX.LorveNix.RemoteDataProvider.RemoteDataHost {

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="DataHostSoap", Namespace="http://www.bookpress.example/samples/webservices")]
	public class DataHost : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
		public DataHost() {
			// Default endpoint, a local service address; RDPCommand replaces it with the
			// connection string before each call.
			this.Url = "http://localhost/DataService/DataHost.asmx";
		}
    
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.bookpress.example/samples/webservices/ExecuteDataSet", RequestNamespace="http://www.bookpress.example/samples/webservices", ResponseNamespace="http://www.bookpress.example/samples/webservices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public DataSet ExecuteDataSet(string cmdText, out int rowsAffected) {
			object[] results = Invoke("ExecuteDataSet", new object[] {
																 cmdText
															 });
			// Invoke returns the return value first and the out parameters after it, so index 1 is
			// rowsAffected and index 0 is the DataSet.
			rowsAffected = ((int)(results[1]));
			return ((DataSet)(results[0]));
		}
    
		public System.IAsyncResult BeginExecuteDataSet(string cmdText, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("ExecuteDataSet", new object[] {
																	   cmdText}, callback, asyncState);
		}
    
		public DataSet EndExecuteDataSet(System.IAsyncResult asyncResult, out int rowsAffected) {
			// The IAsyncResult must be the one returned by BeginExecuteDataSet, and the results
			// are unpacked in the same order as in the blocking call.
			object[] results = this.EndInvoke(asyncResult);
			rowsAffected = ((int)(results[1]));
			return ((DataSet)(results[0]));
		}
	}
}
