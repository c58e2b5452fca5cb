/*
 * Posts a tax packet as JSON to the tax server's enqueue endpoint, wrapped with a fixed source
 * field, and returns the parsed JSON reply. The server address comes from the Tax_Server app
 * setting and falls back to the built-in default.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace tax.DirectClient;

public class TaxClient
{
    /// <summary>
    /// Static, so one bearer token is shared by every TaxClient instance.
    /// </summary>
    private static string token;
    public async Task<JObject> SendPacketAsync(TaxPacket taxPacket)
    {
        // The packet is nested under propFile in the posted body.
        var requestObj = new
        {
            propFile = taxPacket,
            source = "sssss"
        };
        string url = (System.Configuration.ConfigurationManager.AppSettings["Tax_Server"] ?? "https://tp.tax.gov.ir") + "/req/api/tsp/async/normal-enqueue";
        var method = HttpMethod.Post;

        return await sendTaxPacketAsync(method, url, requestObj);

    }

    private static async Task<JObject> sendTaxPacketAsync(HttpMethod method, string url, object requestObj)
    {
        var requestTraceId = Guid.NewGuid();
        // Local-time ticks, counted in 100-nanosecond units from year 1, are sent as the timestamp
        // header.
        var timestamp = DateTime.Now.Ticks;
        string Authorization = "Bearer " + token;
        var client = new HttpClient();
        var request = new HttpRequestMessage(method, url);
        request.Headers.Add("requestTraceId", requestTraceId.ToString());
        request.Headers.Add("timestamp", timestamp.ToString());
        request.Headers.Add("Authorization", Authorization);

        var json = JsonConvert.SerializeObject(requestObj);
        request.Content = new StringContent(json, null, "application/json");
        var response = await client.SendAsync(request);
        // A non-success status throws HttpRequestException before the body is read.
        response.EnsureSuccessStatusCode();
        var responseJson = await response.Content.ReadAsStringAsync();
        return JsonConvert.DeserializeObject<JObject>(responseJson);

    }
}

public class TaxPacket
{
    public string uid { get; set; }
    public string packetType { get; set; }
    public string retry { get; set; }
    public string data { get; set; }
    public string encryptionKeyId { get; set; }
    public string symmetricKey { get; set; }
    public string iv { get; set; }
    public string dataSignature { get; set; }
    public string fiscalId { get; set; }

}
