/*
 * Drives the static WebServiceClient wrappers against a running service. The constructor writes
 * the service URL into WebServiceVelreria.ini, then each test sends rows under a fresh equipment
 * id and reads them back, and Values flattens the first returned table into "pname=pvalue" strings
 * for comparison. xUnit builds a new instance for every test, so both the id and the ini content
 * are renewed each time, and the config test's deletions last only until the next constructor
 * runs.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using webServiceDll;
using Xunit;

// Runs against the stand-in that stubs/start serves; each test uses its own ids, so the rows
// of earlier runs that the stand-in still holds do not count.
public class WebServiceClientTests
{
    /// <summary>
    /// The ini's first line must hold this address for the wrappers to reach the service.
    /// </summary>
    const string Url = "http://127.0.0.1:8001/Service1.asmx";
    /// <summary>
    /// The file sits beside the running executable, where readCfgUrl reads it, as the config test
    /// shows by deleting it.
    /// </summary>
    readonly string ini = Path.Combine(Application.StartupPath, "WebServiceVelreria.ini");
    readonly string id = Guid.NewGuid().ToString("N");

    public WebServiceClientTests()
    {
        // The trailing line break keeps the URL alone on the first line, the only line readCfgUrl
        // uses.
        File.WriteAllText(ini, Url + "\r\n");
    }

    static string[] Values(DataSet ds)
    {
        // Row order is kept, so expected arrays must list rows in the order the service returns
        // them.
        return ds.Tables[0].Rows.Cast<DataRow>().Select(r => r["pname"] + "=" + r["pvalue"]).ToArray();
    }

    [Fact]
    public void ReadCfgUrl_AnswersNgAndTheWrappersThrowItUntilTheFirstLineHoldsTheUrl()
    {
        File.Delete(ini);
        // With the file gone, readCfgUrl answers the missing-file text and creates the file, so
        // the next call sees a file without a URL.
        Assert.Contains("遺失", WebServiceClient.readCfgUrl());
        Assert.True(File.Exists(ini));
        Assert.Contains("未設定內容", WebServiceClient.readCfgUrl());
        // The wrappers throw ConfigurationErrorsException whose message carries that same text.
        Assert.Contains("未設定內容", Assert.Throws<ConfigurationErrorsException>(() => WebServiceClient.wsGetFun("u", "p", id, "", "", "", "")).Message);
        // A blank first line counts as unset even when the URL follows on the second.
        File.WriteAllText(ini, "   \r\n" + Url);
        Assert.Contains("未設定內容", WebServiceClient.readCfgUrl());
        File.WriteAllText(ini, Url + "\r\nignored");
        Assert.Equal(Url, WebServiceClient.readCfgUrl());
    }

    [Fact]
    public void SendData_StoresARowWithoutGroupAndFunction()
    {
        Assert.Equal("OK", WebServiceClient.SendData("u", "p", id, "temp", "25", "2026-12-13 08:00:00"));
        Assert.Equal(new[] { "temp=25" }, Values(WebServiceClient.wsGetFun("u", "p", id, "", "", "", "")));
    }

    [Fact]
    public void WsSendFun_StoresARowOfTheGroupAndFunction()
    {
        Assert.Equal("OK", WebServiceClient.wsSendFun("u", "p", id, "G1", "F1", "temp", "25", "2026-12-13 08:00:00"));
        Assert.Equal(new[] { "temp=25" }, Values(WebServiceClient.wsGetFun("u", "p", id, "G1", "F1", "", "")));
    }

    [Fact]
    public void WsSendFun2_StoresARowOfTheGroupWithoutFunction()
    {
        Assert.Equal("OK", WebServiceClient.wsSendFun2("u", "p", id, "G1", "temp", "25", "2026-12-13 08:00:00"));
        Assert.Equal(new[] { "temp=25" }, Values(WebServiceClient.wsGetFun("u", "p", id, "G1", "", "", "")));
    }

    [Fact]
    public void WsUpdateFun_ChangesTheValueOfTheNamedRow()
    {
        WebServiceClient.wsSendFun("u", "p", id, "G1", "F1", "temp", "25", "2026-12-13 08:00:00");
        WebServiceClient.wsSendFun("u", "p", id, "G1", "F1", "hum", "40", "2026-12-13 08:00:00");
        // Here "30" is the new value and "temp" the condition picking the row, so the hum row
        // keeps 40.
        Assert.Equal("OK", WebServiceClient.wsUpdateFun("u", "p", id, "G1", "F1", "30", "temp", "2026-12-13 09:00:00"));
        Assert.Equal(new[] { "hum=40", "temp=30" }, Values(WebServiceClient.wsGetFun("u", "p", id, "G1", "F1", "", "")));
    }

    [Fact]
    public void WsDeleteFun_RemovesTheRowsOfTheValue()
    {
        WebServiceClient.wsSendFun("u", "p", id, "G1", "F1", "temp", "25", "2026-12-13 08:00:00");
        WebServiceClient.wsSendFun("u", "p", id, "G1", "F1", "hum", "40", "2026-12-13 08:00:00");
        // Deleting by the value 25 removes only the temp row.
        Assert.Equal("OK", WebServiceClient.wsDeleteFun("u", "p", id, "G1", "F1", "25", "2026-12-13 09:00:00"));
        Assert.Equal(new[] { "hum=40" }, Values(WebServiceClient.wsGetFun("u", "p", id, "G1", "F1", "", "")));
    }

    [Fact]
    public void WsGetFun_ReturnsOnlyTheRowsOfThatFunction()
    {
        WebServiceClient.wsSendFun("u", "p", id, "G1", "F1", "temp", "25", "2026-12-13 08:00:00");
        WebServiceClient.wsSendFun("u", "p", id, "G1", "F2", "hum", "40", "2026-12-13 08:00:00");
        Assert.Equal(new[] { "hum=40" }, Values(WebServiceClient.wsGetFun("u", "p", id, "G1", "F2", "", "")));
        Assert.Empty(Values(WebServiceClient.wsGetFun("u", "p", id, "G2", "F1", "", "")));
    }

    [Fact]
    public void GetDataByLotAndWorkNo_ReturnsTheNewestValue()
    {
        WebServiceClient.wsSendFun("u", "p", id, "LOT" + id, "W1", "qty", "9", "2026-12-13 09:00:00");
        // Sent second but with the earlier time, so the expected 9 shows that the newest time wins
        // rather than the last send.
        WebServiceClient.wsSendFun("u", "p", id, "LOT" + id, "W1", "qty", "5", "2026-12-13 08:00:00");
        Assert.Equal("9", WebServiceClient.getDataByLotAndWorkNo("LOT" + id, "W1"));
    }

    [Fact]
    public void GetDataByPartnum_ReturnsTheRowsFromTheBeginDate()
    {
        WebServiceClient.SendData("u", "p", id, "P" + id, "old", "2026-12-01 08:00:00");
        WebServiceClient.SendData("u", "p", id, "P" + id, "new", "2026-12-13 08:00:00");
        // The part number travels as pname through SendData, and the begin date excludes the
        // earlier row.
        Assert.Equal(new[] { "P" + id + "=new" }, Values(WebServiceClient.getDataByPartnum("P" + id, "2026-12-10")));
    }

    [Fact]
    public void CKTimeSPI_IsOkOnlyForASentPiece()
    {
        WebServiceClient.SendData("u", "p", id, "SN" + id, "3", "2026-12-13 08:00:00");
        Assert.Equal("OK", WebServiceClient.CKTimeSPI("SN" + id, "3"));
        // A piece that was never sent answers text starting with NG:.
        Assert.StartsWith("NG:", WebServiceClient.CKTimeSPI("SN" + id, "4"));
    }

    [Fact]
    public void WsReturnSPIBarmark_ReturnsTheMarkOfThatSide()
    {
        WebServiceClient.wsSendFun2("u", "p", id, "TOP", "B" + id, "mark1", "2026-12-13 08:00:00");
        WebServiceClient.wsSendFun2("u", "p", id, "BOT", "B" + id, "mark2", "2026-12-13 09:00:00");
        // The side goes in as group_id and the barcode as pname, and TOP gets mark1 although the
        // BOT row is newer.
        Assert.Equal("mark1", WebServiceClient.wsReturnSPIBarmark("B" + id, "TOP"));
    }
}
