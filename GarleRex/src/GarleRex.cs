/*
 * Speaks text through the SpeechLib voice, returns test strings and lists, and fetches part
 * records over HTTP. GetAsyncDataList reads its URL from an environment variable or a fallback,
 * deserializes the body into Data objects, and gathers one chosen field from each DataResponse of
 * the first Data. Data and DataResponse mirror the JSON shape that Json.NET binds to.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace GarleRex {

    public class GarleRex
    {
        /// <summary>
        /// A new SpVoice is created on each call, and SVSFDefault speaks synchronously, so the call
        /// returns only after the message has been spoken.
        /// </summary>
        public void Speak(String msg)
        {
            SpeechLib.SpVoice voice = new SpeechLib.SpVoice();
            voice.Speak(msg, SpeechLib.SpeechVoiceSpeakFlags.SVSFDefault);
        }
        /// <summary>
        /// Appends an underscore, so "abc" gives "abc_". A null prop gives "_" because C#
        /// concatenation treats null as empty.
        /// </summary>
        public string GetTest(string prop)
        {
            return prop + "_";
        }

        /// <summary>
        /// Always returns exactly five entries; prop "x" yields "item 1 - x" through "item 5 - x".
        /// </summary>
        public List<string> GetDataList(string prop)
        {
            List<string> dataList = new List<string>();
            dataList.Add("item 1 - " + prop);
            dataList.Add("item 2 - " + prop);
            dataList.Add("item 3 - " + prop);
            dataList.Add("item 4 - " + prop);
            dataList.Add("item 5 - " + prop);

            return dataList;
        }

        public async Task<List<string>> GetAsyncDataList(string prop)
        {
            List<string> dataString = new List<string>();
            using (HttpClient httpClient = new HttpClient())
            {
                try
                {
                    // When GARLEREX_DATA_API is set, it replaces the fallback address.
                    // ConfigureAwait(false) lets the continuation run without the caller's
                    // synchronization context.
                    HttpResponseMessage response = await httpClient.GetAsync(Environment.GetEnvironmentVariable("GARLEREX_DATA_API") ?? "https://data.example/api/rfid/data-api.php?key=YOUR_API_KEY&page=part-by-project").ConfigureAwait(false);

                    if (response.IsSuccessStatusCode)
                    {
                        string apiResponse = await response.Content.ReadAsStringAsync();

                        if (!string.IsNullOrEmpty(apiResponse))
                        {

                            // Expects a JSON array at the top level. An object or malformed text
                            // throws to the caller.
                            List<Data> data = JsonConvert.DeserializeObject<List<Data>>(apiResponse);

                            if (data != null && data.Count > 0)
                            {
                                // Only the first element of the top-level JSON array is read; any
                                // later Data entries are ignored. A null response list there
                                // throws to the caller.
                                foreach (var item in data[0].response)
                                {
                                    // prop is compared case-sensitively with the four field names,
                                    // and each item adds at most one value. Items whose chosen
                                    // field is null or empty are skipped, so prop "job_no" over
                                    // jobs "A", null, "B" gives ["A", "B"].
                                    if (!string.IsNullOrEmpty(item.part_number_pl) && prop.Equals("part_number_pl"))
                                    {
                                        dataString.Add(item.part_number_pl);
                                    }
                                    else if (!string.IsNullOrEmpty(item.part_name_pl) && prop.Equals("part_name_pl"))
                                    {
                                        dataString.Add(item.part_name_pl);
                                    }
                                    else if (!string.IsNullOrEmpty(item.id_order_part.ToString()) && prop.Equals("id_order_part"))
                                    {
                                        dataString.Add(item.id_order_part.ToString());
                                    }
                                    else if (!string.IsNullOrEmpty(item.job_no) && prop.Equals("job_no"))
                                    {
                                        dataString.Add(item.job_no);
                                    }
                                }
                            }

                           
                        }
                    }
                }
                catch (Exception)
                {
                    // Rethrows the exception unchanged with its stack trace, and the using block
                    // still disposes the HttpClient.
                    throw;
                }
            }

            // The list is empty on a non-success status, an empty body or an unknown prop; a
            // network or parse failure throws.
            return dataString;
        }
    }

    public class DataModel
    {
        public List<Data> data { get; set; }
    }

    public class Data
    {
        public int status { get; set; }
        public List<DataResponse> response { get; set; }
    }

    /// <summary>
    /// Json.NET binds these properties to the JSON keys by name.
    /// </summary>
    public class DataResponse
    {
        public string part_number_pl { get; set; }
        public int id_order_part { get; set; }
        public string job_no { get; set; }
        public string part_name_pl { get; set; }
    }
}
