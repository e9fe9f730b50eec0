// Az MNB árfolyam-szolgáltatás (http://www.mnb.hu/arfolyamok.asmx) SOAP 1.1 kliense, a hívók
// alapján: csak a GetExchangeRates művelet, aszinkron eseménnyel. A cím a beállításokból jön
// (BelsaVia_hu_mnb_www_MNBArfolyamService).
using System;
using System.ComponentModel;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace BelsaVia.hu.mnb.www
{
    /// <summary>
    /// Every request goes through the base class, which sends the three strings as a wrapped
    /// document-literal SOAP request and returns the reply elements as an object array; the
    /// endpoint is set only in the constructor, so an existing instance keeps its address until Url
    /// is reassigned.
    /// </summary>
    [WebServiceBinding(Name = "MNBArfolyamServiceSoap", Namespace = "http://www.mnb.hu/webservices/")]
    public class MNBArfolyamService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Created on the first asynchronous call and reused for every later one.
        /// </summary>
        private SendOrPostCallback GetExchangeRatesOperationCompleted;

        public MNBArfolyamService()
        {
            this.Url = global::BelsaVia.Properties.Settings.Default.BelsaVia_hu_mnb_www_MNBArfolyamService;
        }

        /// <summary>
        /// Raised when an asynchronous call finishes; with no subscriber, the reply and any error
        /// are discarded.
        /// </summary>
        public event GetExchangeRatesCompletedEventHandler GetExchangeRatesCompleted;

        [SoapDocumentMethod("http://www.mnb.hu/webservices/MNBArfolyamServiceSoap/GetExchangeRates",
            RequestNamespace = "http://www.mnb.hu/webservices/", ResponseNamespace = "http://www.mnb.hu/webservices/",
            Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetExchangeRates(string startDate, string endDate, string currencyNames)
        {
            // Blocks until the reply arrives, and a failed call surfaces here as an exception; the
            // first reply element is the string return value.
            object[] results = this.Invoke("GetExchangeRates", new object[] { startDate, endDate, currencyNames });
            return (string)results[0];
        }

        public void GetExchangeRatesAsync(string startDate, string endDate, string currencyNames, object userState)
        {
            if (this.GetExchangeRatesOperationCompleted == null)
            {
                this.GetExchangeRatesOperationCompleted = new SendOrPostCallback(this.OnGetExchangeRatesOperationCompleted);
            }
            // Returns at once; the base class later passes the outcome to the stored callback.
            this.InvokeAsync("GetExchangeRates", new object[] { startDate, endDate, currencyNames }, this.GetExchangeRatesOperationCompleted, userState);
        }

        private void OnGetExchangeRatesOperationCompleted(object arg)
        {
            // The event is read once, and the cast relies on the base class always passing
            // InvokeCompletedEventArgs.
            if (this.GetExchangeRatesCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                this.GetExchangeRatesCompleted(this, new GetExchangeRatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    public delegate void GetExchangeRatesCompletedEventHandler(object sender, GetExchangeRatesCompletedEventArgs e);

    /// <summary>
    /// Carries the raw reply array together with the error, cancellation flag and caller state from
    /// the asynchronous call.
    /// </summary>
    public class GetExchangeRatesCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal GetExchangeRatesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Az árfolyamokat tartalmazó XML szövegként; hibás hívás után kivételt dob.
        /// </summary>
        public string Result
        {
            get
            {
                // Throws if the call was cancelled as well, so check Cancelled and Error before
                // reading the result.
                this.RaiseExceptionIfNecessary();
                return (string)this.results[0];
            }
        }
    }
}
