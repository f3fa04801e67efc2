using System;
using System.Data;
using webServiceDll;

// Sends one value to the service named in WebServiceVelreria.ini and lists what it holds for
// that equipment, group and function.
// Usage: Example.exe equ_id group_id fun_id pname pvalue
class Program
{
    static void Main(string[] args)
    {
        Console.WriteLine("URL: " + WebServiceClient.readCfgUrl());
        string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        Console.WriteLine("send: " + WebServiceClient.wsSendFun("", "", args[0], args[1], args[2], args[3], args[4], time));
        DataSet ds = WebServiceClient.wsGetFun("", "", args[0], args[1], args[2], "", time);
        foreach (DataRow row in ds.Tables[0].Rows)
            Console.WriteLine(row["pname"] + " = " + row["pvalue"] + " at " + row["time"]);
    }
}
