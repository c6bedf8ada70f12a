/*
 * Loads INI files with IniParser into an IniData held in the base class and reads values by
 * "section.key" lookups. Both subclasses build a temporary FileHandler on the config path and copy
 * its parsed data into their inherited field before reading it. One collects a section's numbered
 * interface keys in order; the other maps SystemEvent values to subscribed settings. Parsing
 * exceptions are rethrown to the caller.
 */
using System;
using IniParser;
using IniParser.Model;

namespace BribeTix
{
    
    class FileHandler
    {
        /// <summary>
        /// Parsed INI contents; null after the parameterless constructor, and set by subclasses
        /// from a temporary FileHandler.
        /// </summary>
        protected IniData data;

        public IniParser.Model.IniData getData()
        {
            return data;
        }

        public FileHandler() 
        {           
          
        }
        public FileHandler(string filename)
        {
            try
            {
                data = readIni(filename);
            }
            catch (IniParser.Exceptions.ParsingException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns an empty string while no file is loaded, and throws ArgumentException when the
        /// key is absent; section "Main" and key "port" look up "Main.port".
        /// </summary>
        public string retreiveRecord(string section, string key)
        {
            string record = string.Empty;
            if (data != null)
            {
                record = data.GetKey(section + "." + key);
                if (record == null)
                    throw new System.ArgumentException("Failed to retreive record "+ section+":"+key +" from existing file");
            }
            return record;
        }

        private IniData readIni(string filename)
        {
            
            var parser = new FileIniDataParser();

            try
            {
                return parser.ReadFile(filename);
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
    }

    class FileHandlerIntegrationIni : FileHandler
    {
        public FileHandlerIntegrationIni(string config)
        {
            try
            {
                var fh = new FileHandler(config);
                data = fh.getData();
            }
            catch (IniParser.Exceptions.ParsingException e)
            {
                throw e;
            }
        }

        public System.Collections.Generic.List<string> getInterfaceList(string section)
        {
            System.Collections.Generic.List<string> interfaces = new System.Collections.Generic.List<string>();

            int count = 0;
            bool quit = false;
            string key;
            while (quit == false)
            {
                // Numbering starts at 1, so the keys tried are interface1, interface2 and so on.
                key = section + ".interface" + (count+1);
                var value = data.GetKey(key);
                // The first missing number ends the scan, so with interface1 and interface3
                // present only interface1 is returned.
                if (value == null)
                    quit = true;
                else
                {
                    interfaces.Add(value);
                    count++;
                }
            }
            LogHandler.logMsg("Found " + count.ToString() + " interface(s) in " + section, LogHandler.LogLevel.INFO);
            return interfaces;
            
        }
    }

    class FileHandlerInterfaceIni : FileHandler
    {
        string configfileString;

        public FileHandlerInterfaceIni(string config)
        {           
            configfileString = config; 
            try
            {
                var fh = new FileHandler(config);
                data = fh.getData();
            }
            catch (IniParser.Exceptions.ParsingException e)
            {
                throw e;
            }
        }
  
        /// <summary>
        /// Events with no entry under SubscribedEvents are left out of the dictionary, while
        /// entries set to "DEFAULT" or left empty are kept with an empty string, so absent and
        /// empty stay distinguishable.
        /// </summary>
        public System.Collections.Generic.Dictionary<SystemEvent, String> GetMappingDictionary()
        {
            var dict = new System.Collections.Generic.Dictionary<SystemEvent, String>();

            string key;
            string value;

            foreach (var e in Enum.GetValues(typeof(SystemEvent)))
            {  
                // DEFAULT is never looked up or mapped.
                if ((SystemEvent)e == SystemEvent.DEFAULT)
                    continue;

                key = "SubscribedEvents." + e.ToString();
                value = data.GetKey(key);
                if (value != null)
                {
                    if (value == "DEFAULT" || value == "")
                       value = string.Empty;

                    dict.Add((SystemEvent)e, value);
                }
            }
            return dict;
        }
    }
}
