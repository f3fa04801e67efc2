<%@ WebService Language="C#" Class="Service1" %>
// Stand-in for the remote WebServiceForSZ/Service1.asmx service, not the real server: it keeps
// the rows it is sent in memory while it runs and answers every call from them.
using System;
using System.Data;
using System.Linq;
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
public class Service1 : WebService
{
    static readonly DataTable rows = NewTable();

    static DataTable NewTable()
    {
        DataTable table = new DataTable("rows");
        foreach (string column in new[] { "equ_id", "group_id", "fun_id", "pname", "pvalue", "time" })
            table.Columns.Add(column);
        return table;
    }

    // The matching rows, oldest first by time.
    static DataRow[] Find(Func<DataRow, bool> match)
    {
        lock (rows) return rows.Rows.Cast<DataRow>().Where(match).OrderBy(r => (string)r["time"]).ToArray();
    }

    static Func<DataRow, bool> Of(string equ_id, string group_id, string fun_id)
    {
        return r => (string)r["equ_id"] == equ_id && (string)r["group_id"] == group_id && (string)r["fun_id"] == fun_id;
    }

    static string Add(params object[] row)
    {
        lock (rows) rows.Rows.Add(row);
        return "OK";
    }

    static DataSet Table(DataRow[] found)
    {
        DataSet ds = new DataSet();
        lock (rows)
        {
            ds.Tables.Add(rows.Clone());
            foreach (DataRow r in found) ds.Tables[0].ImportRow(r);
        }
        return ds;
    }

    static string Newest(DataRow[] found, string what)
    {
        lock (rows) return found.Length > 0 ? (string)found[found.Length - 1]["pvalue"] : "NG: no row for " + what;
    }

    [WebMethod]
    public string sendDataToSer(string uname, string pword, string equ_id, string pname, string pvalue, string time)
    {
        return Add(equ_id, "", "", pname, pvalue, time);
    }

    [WebMethod]
    public string sendDataToSerGrp(string uname, string pword, string equ_id, string group_id, string fun_id, string pname, string pvalue, string time)
    {
        return Add(equ_id, group_id, fun_id, pname, pvalue, time);
    }

    [WebMethod]
    public string sendDataToSerGrp2(string uname, string pword, string equ_id, string group_id, string pname, string pvalue, string time)
    {
        return Add(equ_id, group_id, "", pname, pvalue, time);
    }

    [WebMethod]
    public string updateDataToSerGrp(string uname, string pword, string equ_id, string group_id, string fun_id, string pvalue, string pcondi, string time)
    {
        lock (rows)
        {
            DataRow[] found = Find(r => Of(equ_id, group_id, fun_id)(r) && (string)r["pname"] == pcondi);
            foreach (DataRow r in found)
            {
                r["pvalue"] = pvalue;
                r["time"] = time;
            }
            return found.Length > 0 ? "OK" : "NG: no row for " + pcondi;
        }
    }

    [WebMethod]
    public string deleteDataToSerGrp(string uname, string pword, string equ_id, string group_id, string fun_id, string pvalue, string time)
    {
        lock (rows)
        {
            DataRow[] found = Find(r => Of(equ_id, group_id, fun_id)(r) && (string)r["pvalue"] == pvalue);
            foreach (DataRow r in found) rows.Rows.Remove(r);
            return found.Length > 0 ? "OK" : "NG: no row for " + pvalue;
        }
    }

    [WebMethod]
    public DataSet getDataFromSer(string uname, string pword, string equ_id, string group_id, string fun_id, string pvalue, string time)
    {
        return Table(Find(Of(equ_id, group_id, fun_id)));
    }

    [WebMethod]
    public string getDataByLotAndWorkNo(string lotnum, string workno)
    {
        return Newest(Find(r => (string)r["group_id"] == lotnum && (string)r["fun_id"] == workno), lotnum + "/" + workno);
    }

    [WebMethod]
    public DataSet getDataByPartnum(string partnum, string begindate)
    {
        return Table(Find(r => (string)r["pname"] == partnum && string.CompareOrdinal((string)r["time"], begindate) >= 0));
    }

    [WebMethod]
    public string CKTimeSPI(string sn, string pice)
    {
        return Find(r => (string)r["pname"] == sn && (string)r["pvalue"] == pice).Length > 0 ? "OK" : "NG: no row for " + sn;
    }

    [WebMethod]
    public string ReturnSPIBarmark(string barcode, string side)
    {
        return Newest(Find(r => (string)r["pname"] == barcode && (string)r["group_id"] == side), barcode + "/" + side);
    }
}
