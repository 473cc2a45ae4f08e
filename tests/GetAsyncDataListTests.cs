/*
 * Runs GetAsyncDataList against a one-shot HTTP server on loopback: each call points
 * GARLEREX_DATA_API at that server, replies with a chosen status and JSON body, and checks which
 * field values come back, which are skipped and which bodies make the call throw.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;
using Xunit;

namespace Tests
{
    public class GetAsyncDataListTests
    {
        /// <summary>
        /// Two records in one status-200 envelope; the second has an empty job_no, so the
        /// skip-empty case can be checked.
        /// </summary>
        const string Parts = "[{\"status\":200,\"response\":[{\"part_number_pl\":\"PN-1\",\"job_no\":\"J-1\"},{\"part_number_pl\":\"PN-2\",\"job_no\":\"\"}]}]";

        // Answers the one request that GetAsyncDataList makes from a listener on loopback.
        static async Task<List<string>> Fetch(string prop, int status = 200, string body = Parts)
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint to
            // build the URL.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            Environment.SetEnvironmentVariable("GARLEREX_DATA_API", $"http://127.0.0.1:{((IPEndPoint)server.LocalEndpoint).Port}/api/rfid/data-api.php?page=part-by-project");
            // The call starts before the accept because its request is what the accept waits for;
            // awaiting it here would hang with nobody answering.
            Task<List<string>> result = new GarleRex.GarleRex().GetAsyncDataList(prop);
            using (TcpClient client = await server.AcceptTcpClientAsync())
            {
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream);
                // Reads the request line and headers up to the blank line that ends them, so the
                // reply goes out only after the request has arrived.
                while (await reader.ReadLineAsync() != "")
                {
                }
                // Content-Length takes the string length, which matches the byte count only
                // because every body here is ASCII.
                await stream.WriteAsync(Encoding.ASCII.GetBytes($"HTTP/1.1 {status} X\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n{body}"));
            }
            server.Stop();
            return await result;
        }

        [Fact]
        public async Task ReadsTheChosenFieldOfEachRecord()
        {
            Assert.Equal(new[] { "PN-1", "PN-2" }, await Fetch("part_number_pl"));
        }

        [Fact]
        public async Task SkipsEmptyFieldsAndGivesAnEmptyListOnUnknownPropOrErrorStatus()
        {
            Assert.Equal(new[] { "J-1" }, await Fetch("job_no"));
            Assert.Empty(await Fetch("colour"));
            Assert.Empty(await Fetch("job_no", 500));
        }

        [Fact]
        public async Task ThrowsOnABodyItCannotRead()
        {
            await Assert.ThrowsAsync<JsonSerializationException>(() => Fetch("job_no", 200, "{\"status\":200}"));
            // An object where an array is expected fails while deserializing, whereas an array
            // whose record lacks response deserializes and then fails when read.
            await Assert.ThrowsAsync<NullReferenceException>(() => Fetch("job_no", 200, "[{\"status\":200}]"));
        }
    }
}
