/*
 * Calls the operations of a SOAP web service through the Service1 proxy, taking the service
 * address from a text file beside the running program. Every public method follows one path:
 * serviceUrl asks readCfgUrl for the first line of that file and throws
 * ConfigurationErrorsException if the answer starts with "NG:". Otherwise the method builds a
 * fresh proxy, sets its Url, calls Discover and then one remote operation, and returns the
 * service's string or DataSet as received. Nothing is cached, so the file is read again on each
 * call and an edit to it is seen by the next call.
 */
using System.Configuration;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using webServiceDll.WebRef;

namespace webServiceDll
{
    public class WebServiceClient : WebServiceBase
    {
        /// <summary>
        /// Set once, when the class is first used; Application.StartupPath is the folder of the
        /// running executable, so the file is looked for there and not in the current working
        /// directory.
        /// </summary>
        private static string configFile = Application.StartupPath + @"\WebServiceVelreria.ini";

        /// <summary>
        /// 自動讀取webService的位置
        /// </summary>
        /// <returns></returns>
        public static string readCfgUrl()
        {
            // A missing file is created empty before the message is returned. The first call
            // therefore reports the file as missing, and later calls report it as having no
            // content until a URL is written on its first line.
            if (!File.Exists(configFile))
            {
                File.Create(configFile).Dispose();
                return "NG: 設定檔[" + configFile + "]遺失!";
            }

            // Encoding.Default decodes the file with the platform's default encoding, so the file
            // must be saved in that encoding if its URL holds non-ASCII characters.
            StreamReader sr = new StreamReader(configFile, Encoding.Default);

            // Only the first line is read and anything below it is ignored. ReadLine gives null
            // for an empty file, which IsNullOrWhiteSpace treats like a blank line. A good line is
            // returned untrimmed, so leading or trailing spaces go into the URL as written.
            string value = sr.ReadLine();
            if (string.IsNullOrWhiteSpace(value))
            {
                // An error message and a URL are told apart only by the "NG:" prefix, so every
                // caller has to test for it, as serviceUrl does.
                sr.Dispose();
                return "NG: 設定檔[" + configFile + "]未設定內容!";
            }

            sr.Dispose();
            sr.Close();
            return value;
        }

        /// <summary>
        /// readCfgUrl answers "NG:" for a missing or empty settings file; that message is thrown
        /// as a config error, so it is never used as the service URL.
        /// </summary>
        private static string serviceUrl()
        {
            // A first line in the file that itself begins with "NG:" is rejected here in the same
            // way as a missing or empty file.
            string url = readCfgUrl();
            if (url.StartsWith("NG:"))
                throw new ConfigurationErrorsException(url);
            return url;
        }

        /// <summary>
        /// Makes the same remote call, with the same arguments in the same order, as sendDataToSer
        /// below, so the two give the same result.
        /// </summary>
        public static string SendData(string uname, string pword, string equ_id, string pname, string pvalue, string time)
        {
            // A new proxy is built for each call, so anything set on one call's proxy does not
            // carry over to the next.
            Service1 client = new Service1();

            client.Url = serviceUrl();
            // Discover runs against the URL just set, before the operation is invoked; neither
            // call is wrapped in a handler, so network or SOAP faults reach the caller as
            // exceptions, with no retry.
            client.Discover();
            string rt = client.sendDataToSer(uname, pword, equ_id, pname, pvalue, time);

            return rt;
        }

        /// <summary>
        /// Same remote operation and argument order as sendDataToSerGrp below; fun_id sits between
        /// group_id and pname.
        /// </summary>
        public static string wsSendFun(string uname, string pword, string equ_id, string group_id, string fun_id, string pname, string pvalue, string time)
        {
            Service1 client = new Service1();

            client.Url = serviceUrl();
            client.Discover();
            string rt = client.sendDataToSerGrp(uname, pword, equ_id, group_id, fun_id, pname, pvalue, time);

            return rt;
        }

        /// <summary>
        /// Same remote call as sendDataToSerGrp2 below; unlike wsSendFun it takes no fun_id.
        /// </summary>
        public static string wsSendFun2(string uname, string pword, string equ_id, string group_id, string pname, string pvalue, string time)
        {
            Service1 client = new Service1();

            client.Url = serviceUrl();
            client.Discover();
            string rt = client.sendDataToSerGrp2(uname, pword, equ_id, group_id, pname, pvalue, time);

            return rt;
        }


        /// <summary>
        /// Same remote call as updateDataToSerGrp below; pcondi is passed after pvalue and before
        /// time.
        /// </summary>
        public static string wsUpdateFun(string uname, string pword, string equ_id, string group_id, string fun_id, string pvalue, string pcondi, string time)
        {
            Service1 client = new Service1();

            client.Url = serviceUrl();
            client.Discover();
            string rt = client.updateDataToSerGrp(uname, pword, equ_id, group_id, fun_id, pvalue, pcondi, time);

            return rt;
        }

        /// <summary>
        /// Same remote call as deleteDataToSerGrp below.
        /// </summary>
        public static string wsDeleteFun(string uname, string pword, string equ_id, string group_id, string fun_id, string pvalue, string time)
        {
            Service1 client = new Service1();

            client.Url = serviceUrl();
            client.Discover();
            string rt = client.deleteDataToSerGrp(uname, pword, equ_id, group_id, fun_id, pvalue, time);

            return rt;
        }

        /// <summary>
        /// Same remote call as getDataFromSer below; the DataSet comes back as the proxy gives it,
        /// with no check here for null or empty tables.
        /// </summary>
        public static DataSet wsGetFun(string uname, string pword, string equ_id, string group_id, string fun_id, string pvalue, string time)
        {
            Service1 client = new Service1();

            client.Url = serviceUrl();
            client.Discover();
            DataSet ds = client.getDataFromSer(uname, pword, equ_id, group_id, fun_id, pvalue, time);

            return ds;
        }


        /// <summary>
        /// The static methods from here down keep the remote operation's own name, while the ones
        /// above use the ws-prefixed or SendData names for the same calls.
        /// </summary>
        public static string sendDataToSer(string uname, string pword, string equ_id, string pname, string pvalue, string time)
        {
            Service1 client = new Service1();
            client.Url = serviceUrl();
            client.Discover();
            string rt = client.sendDataToSer(uname, pword, equ_id, pname, pvalue, time); 
            return rt;
        }

        public static string sendDataToSerGrp(string uname, string pword, string equ_id, string group_id, string fun_id, string pname, string pvalue, string time)
        {
            Service1 client = new Service1();

            client.Url = serviceUrl();
            client.Discover();
            string rt = client.sendDataToSerGrp(uname, pword, equ_id, group_id, fun_id, pname, pvalue, time);
            return rt;
        }

        public static string sendDataToSerGrp2(string uname, string pword, string equ_id, string group_id, string pname, string pvalue, string time)
        {
            Service1 client = new Service1();

            client.Url = serviceUrl();
            client.Discover();
            string rt = client.sendDataToSerGrp2(uname, pword, equ_id, group_id, pname, pvalue, time);
            return rt;
        }


        public static string updateDataToSerGrp(string uname, string pword, string equ_id, string group_id, string fun_id, string pvalue, string pcondi, string time)
        {
            Service1 client = new Service1();

            client.Url = serviceUrl();
            client.Discover();
            string rt = client.updateDataToSerGrp(uname, pword, equ_id, group_id, fun_id, pvalue, pcondi, time);

            return rt;
        }

        public static string deleteDataToSerGrp(string uname, string pword, string equ_id, string group_id, string fun_id, string pvalue, string time)
        {
            Service1 client = new Service1();

            client.Url = serviceUrl();
            client.Discover();
            string rt = client.deleteDataToSerGrp(uname, pword, equ_id, group_id, fun_id, pvalue, time);
            return rt;
        }

        /// <summary>
        /// Returns the service's DataSet without copying or checking it.
        /// </summary>
        public static DataSet getDataFromSer(string uname, string pword, string equ_id, string group_id, string fun_id, string pvalue, string time)
        {
            Service1 client = new Service1();

            client.Url = serviceUrl();
            client.Discover();
            DataSet rt = client.getDataFromSer(uname, pword, equ_id, group_id, fun_id, pvalue, time);
            return rt;
        }

        /// <summary>
        /// Both values are sent as text, exactly as the caller passes them.
        /// </summary>
        public static string getDataByLotAndWorkNo(string lotnum,string workno)
        {
            Service1 client = new Service1();

            client.Url = serviceUrl();
            client.Discover();
            string rt = client.getDataByLotAndWorkNo(lotnum, workno);
            return rt;
        }

        /// <summary>
        /// begindate is not parsed here, so its text reaches the service in whatever format the
        /// caller writes it.
        /// </summary>
        public static DataSet getDataByPartnum(string partnum,string begindate)
        {
            Service1 client = new Service1();

            client.Url = serviceUrl();
            client.Discover();
            DataSet rt = client.getDataByPartnum(partnum,begindate);
            return rt;
        }

        /// <summary>
        /// Like the others, it reads the settings file, so a missing or blank first line throws
        /// before any request is sent.
        /// </summary>
        public static string CKTimeSPI(string sn, string pice)
        {
            Service1 client = new Service1();

            client.Url = serviceUrl();
            client.Discover();
            string rt = client.CKTimeSPI(sn, pice);
            return rt;
        }



        /// <summary>
        /// The wrapper's name differs from the remote operation it calls, ReturnSPIBarmark, which
        /// gets barcode and side in that order.
        /// </summary>
        public static string wsReturnSPIBarmark(string barcode, string side)
        {
            Service1 client = new Service1();

            client.Url = serviceUrl();
            client.Discover();
            string rt = client.ReturnSPIBarmark(barcode, side);
            return rt;
        }

        /// <summary>
        /// The instance overloads from here on need a WebServiceClient object and take a trailing
        /// cpp argument; the remote call they make has the same arguments as the static form of the
        /// same name.
        /// </summary>
        public string sendDataToSer(string uname, string pword, string equ_id, string pname, string pvalue, string time, string cpp)
        {
            Service1 client = new Service1();
            client.Url = serviceUrl();
            client.Discover();
            string rt = client.sendDataToSer(uname, pword, equ_id, pname, pvalue, time);
            return rt;
        }

        public string sendDataToSerGrp(string uname, string pword, string equ_id, string group_id, string fun_id, string pname, string pvalue, string time, string cpp)
        {
            Service1 client = new Service1();

            client.Url = serviceUrl();
            client.Discover();
            string rt = client.sendDataToSerGrp(uname, pword, equ_id, group_id, fun_id, pname, pvalue, time);
            return rt;
        }

        public string updateDataToSerGrp(string uname, string pword, string equ_id, string group_id, string fun_id, string pvalue, string pcondi, string time, string cpp)
        {
            Service1 client = new Service1();

            client.Url = serviceUrl();
            client.Discover();
            string rt = client.updateDataToSerGrp(uname, pword, equ_id, group_id, fun_id, pvalue, pcondi, time);

            return rt;
        }

        public string deleteDataToSerGrp(string uname, string pword, string equ_id, string group_id, string fun_id, string pvalue, string time, string cpp)
        {
            Service1 client = new Service1();

            client.Url = serviceUrl();
            client.Discover();
            string rt = client.deleteDataToSerGrp(uname, pword, equ_id, group_id, fun_id, pvalue, time);
            return rt;
        }

        /// <summary>
        /// The DataSet is returned as received, as in the static getDataFromSer.
        /// </summary>
        public DataSet getDataFromSer(string uname, string pword, string equ_id, string group_id, string fun_id, string pvalue, string time, string cpp)
        {
            Service1 client = new Service1();

            client.Url = serviceUrl();
            client.Discover();
            DataSet rt = client.getDataFromSer(uname, pword, equ_id, group_id, fun_id, pvalue, time);
            return rt;
        }
    }
}
