using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Torlavex.Analysis.Models;
using Torlavex.Common.TorlavexDev;

namespace Torlavex.Analysis
{
    /// <summary>
    /// The program's local analytics store: each event, with its name, parameters and time, is one JSON line of
    /// StoreFile. Sending them on to an analytics server is not part of this repository.
    /// </summary>
    public class LocalAnalysis
    {
        private readonly object r_lock = new object();

        /// <summary>
        /// The store's file, named by the program at start.
        /// </summary>
        public string StoreFile { get; set; }

        public void SendEvent(CustomEventData eventData)
        {
            Store(eventData.EventName, eventData.Params);
        }

        public void SendPageLoadEvent(PageLoadEventParams eventParams)
        {
            var parameters = new Dictionary<string, object>(eventParams) { ["PageName"] = eventParams.PageName };
            Store("PageLoad", parameters);
        }

        private void Store(string name, IDictionary<string, object> parameters)
        {
            if (string.IsNullOrEmpty(StoreFile))
            {
                return;
            }
            var line = JsonConvert.SerializeObject(new { Name = name, Params = parameters, Time = DateTime.Now });
            try
            {
                lock (r_lock)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(StoreFile));
                    File.AppendAllText(StoreFile, line + Environment.NewLine);
                }
            }
            catch (IOException e)
            {
                Logger.Error(e);
            }
        }
    }
}
