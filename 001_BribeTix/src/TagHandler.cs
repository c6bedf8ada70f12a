using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace BribeTix
{
    /// <summary>
    /// TagData structure used to store the BribeTix tags used
    /// to communicate information between PCs and PLCs
    /// </summary>
    /// 

    [Serializable]
    public class TagData
    {

        /// <summary>
        /// External event allows the TagData structure to fire an event when 
        /// the structur's variable is changed when it is being idle
        /// </summary>
        private event TagData.EventHandler externalEvent;
        /// <summary>
        /// Parameterless delegate, so subscribers get no tag or value and must read the tag
        /// themselves after it fires.
        /// </summary>
        public delegate void EventHandler();
        public TagData.EventHandler getEventHandler()
        {
            // Subscribers are exposed only for ExternalEvent tags; callers get null for every
            // other source.
            if (isExternalEvent)
                return (externalEvent);
            else
                return (null);
        }

        /// <summary>
        /// Attaches the input action to the external event
        /// </summary>
        /// <param name="attach"></param>
        public void addEventHandler(Action attach)
        {
            // Attaching to a tag of any other source is silently ignored, so the action never runs
            // for it.
            if (isExternalEvent)
                this.externalEvent += attach.Invoke;
        }

        /// <summary>
        /// System event which uniquely identifies the tag
        /// </summary>
        public SystemEvent sysEvent;

        /// <summary>
        /// name - the name of the variable (intended to by toggle-able between
        /// Eng / Prod for state machine reporting purposes
        /// </summary>
        /// 
        private string _name;

        /// <summary>
        /// Plain wrapper over the backing field; XmlSerializer writes it as the "name" element that
        /// MapXmlTagData reads back.
        /// </summary>
        public string name {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// description of what the variable is
        /// </summary>
        public string description { get; set; }

        /// <summary>
        /// string repesentation of the data
        /// </summary>
        public string strData;

        /// <summary>
        /// TwinCAT Tag Name which the variable is associated with
        /// </summary>
        public string tagName { get; set; }

        /// <summary>
        /// refresh time (in ms) for how often the data should be refreshed
        /// </summary>
        public double refreshTimeRemaining;

        /// <summary>
        /// Data Type of the variable being 
        /// </summary>
        public DataType type { get; set; }

        /// <summary>
        /// Source is where the tag is expected to get infromation from
        /// </summary>
        public Source dataSource { get; set; }

        /// <summary>
        /// Structure name to get information from if configured heartbeat
        /// </summary>
        public string structName { get; set; }

        /// <summary>
        /// location name to get information from if configured heartbeat
        /// </summary>
        public string locationName { get; set; }

        /// <summary>
        /// refresh time (in ms) for how often the dat  a should be refreshed
        /// </summary>
        public int refreshRate { get; set; }

        /// <summary>
        /// variable storing the data of the tag
        /// </summary>
        public uint data { get; set; }

        /// <summary>
        /// Error encountered
        /// </summary>
        public TagDataErrors error { get; set; }

        /// <summary>
        /// Did tag change
        /// </summary>
        public bool isChanged { get; set; }

        /// <summary>
        /// Is tag force enabled by operator
        /// </summary>
        public bool isForceEnable { get; set; }

        /// <summary>
        /// What would the tag be if forced
        /// </summary>
        public bool isForceOn { get; set; }

        /// <summary>
        /// Error data types enumerator
        /// </summary>
        public enum TagDataErrors
        {
            /// <summary>
            /// Zero is the default, so a freshly created tag reports NO_ERROR until something sets
            /// an error.
            /// </summary>
            NO_ERROR = 0,
            INTERFACE_COMM_FAILURE = 1,
        }

        /// <summary>
        /// Used by the XML loader, which fills fields afterwards. The debug logger is attached here
        /// so every tag logs its changes.
        /// </summary>
        public TagData()
        {
            externalEvent += eventFired;
        }

        /// <summary>
        /// Creates a TagData
        /// </summary>
        /// <param name="sysEvent"></param>
        public TagData(SystemEvent _sysEvent)
        {
            // Placeholder text lets a newly generated file show every field for hand editing. The
            // tag keeps the default type Boolean, source Internal and refresh rate 0.
            sysEvent = _sysEvent;
            name = "name";
            tagName = "tagName";
            structName = "structName";
            locationName = "locationName";
            description = "description";
            externalEvent += eventFired;
        }

        private void eventFired()
        {
            // Any value other than 1 logs as LOW, including word values such as 5.
            String state = data == 1 ? "HIGH" : "LOW";
            String msg = name + " changed state to " + state;
            LogHandler.logMsg(msg, LogHandler.LogLevel.DEBUG);
        }

        /// <summary>
        /// Can internally notify its owner if it changed
        /// </summary>
        public bool isExternalEvent
        {
            get 
            {
                // Derived from dataSource on every read, so changing the source changes event
                // behaviour at once.
                return (this.dataSource == Source.ExternalEvent);
            }
        }


        /// <summary>
        /// Updates the refreshTimeRemaining when called
        /// </summary>
        /// <param name="deltaTime"></param>
        public void updateTagRefreshTimer(double deltaTime)
        {
            // The timer reloads on the call after it went negative and then subtracts. For
            // example, with rate 100, remaining -5 and delta 20, the result is 80. A value of
            // exactly 0 is not reloaded; it goes negative first.
            if (refreshTimeRemaining < 0)
                refreshTimeRemaining = refreshRate;
            refreshTimeRemaining -= deltaTime;
        }

        /// <summary>
        /// Returns the boolean data of the variable
        /// </summary>
        /// <returns></returns>
        public bool getBoolData()
        {
            // Only Boolean tags honour operator forces here; getWordData returns raw data even
            // when forced.
            if (type != DataType.Boolean)
                throw new System.ArgumentException("Attempted to retrieve Boolean Data from non-boolean tag");
            bool val = false;
            if (isForceEnable)
            {
                val = isForceOn;
            }
            else
            {
                // Any nonzero data reads as true.
                val = Convert.ToBoolean(data);
            }
            return val;
        }

        /// <summary>
        /// Returns the data of the tag as a ushort value
        /// </summary>
        /// <returns></returns>
        public ushort getWordData()
        {
            // Convert.ToUInt16 throws OverflowException for data above 65535.
            if (type != DataType.Word)
                throw new System.ArgumentException("Attempted to retrieve Word Data from non-Word tag");
            return Convert.ToUInt16(data);
        }

        /// <summary>
        /// Sets the data of the tag to the input bytes.
        /// If external event forces the tag to notify the handler
        /// </summary>
        /// <param name="bytes"></param>
        public void setData(uint bytes)
        {
            // Marks both the tag and the global handler as changed even when the new value equals
            // the old one.
            TagHandler.isChanged = true;
            this.isChanged = true;
            // While forced, the incoming value is discarded and data becomes 0 or 1 from
            // isForceOn.
            data = isForceEnable ? Convert.ToByte(isForceOn) : bytes;
            if ( isExternalEvent )
                externalEvent();
        }
        /// <summary>
        /// Sets the data of the tag as a string
        /// </summary>
        /// <param name="str"></param>
        /// <param name="bytes"></param>
        public void setData(string str, uint bytes=1)
        {
            // Same rules as setData(uint). bytes defaults to 1, so a string write alone stores
            // data 1.
            TagHandler.isChanged = true;
            this.isChanged = true;
            data = isForceEnable ? Convert.ToByte(isForceOn) : bytes;
            // The string is kept only for String tags; for other types only the numeric data
            // changes.
            if (type == DataType.String)
                strData = str;
            if ( isExternalEvent )
                externalEvent();
        }

        /// <summary>
        /// updates the tag with the forced value if forced
        /// </summary>
        public void syncForces()
        {
            // Rewriting the forced value also flags a change and fires the external event for
            // ExternalEvent tags.
            if (isForceEnable)
                setData(Convert.ToByte(isForceOn));
        }
    }

    /// <summary>
    /// TagHandler is responsbile for CRUD operations on the automation unit
    /// </summary>
    /// 
    [Serializable]
    public class TagHandler
    {
        /// <summary>
        /// Process-wide static list shared by every handler. BuildTagData clears it, so any TagData
        /// references held from before a reload no longer match the list.
        /// </summary>
        public static List<TagData> tags = new List<TagData>();
        /// <summary>
        /// Starts true so the first check after startup treats the tags as changed.
        /// </summary>
        public static bool isChanged = true;

        /// <summary>
        /// Serializes and saves the data contained in TagHandler.tags to the 
        /// input file input.
        /// </summary>
        /// <param name="filename"></param>
        public static void SerializeToXML(String filename)
        {
            // Writes the whole list in XmlSerializer's element layout, which is the same element
            // names MapXmlTagData reads.
            System.Xml.Serialization.XmlSerializer writer = new XmlSerializer(typeof(List<TagData>));
            TextWriter  tWriter = new StreamWriter(filename);
            try
            {
                writer.Serialize(tWriter, TagHandler.tags);
            }
            finally
            {
                tWriter.Close();
            }
        }

        /// <summary>
        /// Retrieves list of tagdata from tagHandler that are ready to be refreshed
        /// </summary>
        /// <returns></returns>
        public static List<TagData> getTagsForRefresh() 
        {
            // Includes tags at exactly 0, so a tag with refresh rate 0 is returned on every call.
            return (TagHandler.tags.FindAll(x=>x.refreshTimeRemaining<=0));
        }

        /// <summary>
        /// Gets all tags marked external eevnt so that interface handle can send updates
        /// back to TwinCAT
        /// </summary>
        /// <returns></returns>
        public static List<TagData> getTagsForExtEvent()
        {
            return (TagHandler.tags.FindAll(x=>x.isExternalEvent));
        }

        /// <summary>
        /// When event is fired it will run the attached action.
        /// For use by TwinCAT EventInterface to set TwinCAT Tag back to false
        /// </summary>
        /// <param name="sysEvent"></param>
        /// <param name="attach"></param>
        public static void SubscribeToEvent(SystemEvent sysEvent, Action attach)
        {
            // Throws ArgumentException when no tag has this event.
            TagData tag = TagHandler.RetrieveTagElement(sysEvent);
            tag.addEventHandler(attach);
        }
        
        /// <summary>
        /// Parses the input string into a SystemEvent enumeration
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static SystemEvent convertStringToSystemEvent(String input)
        {

            // Parsing is case-sensitive, so an unknown or misspelled name throws and aborts the
            // whole file load.
            return (SystemEvent)Enum.Parse(typeof(SystemEvent), input);
        }

        /* XmlNode Mapper */
        private static TagData MapXmlTagData(TagData tag, XmlNode item)
        {

            // InnerText of an element with no content is an empty string. Convert.ToInt32 and
            // Enum.Parse throw on it.
            String inner = item.InnerText;
            switch (item.Name)
            {
                case "sysEvent":
                    tag.sysEvent = convertStringToSystemEvent(inner);
                    break;
                case "type":
                    tag.type = (DataType)Enum.Parse(typeof(DataType), inner);
                    break;
                case "dataSource":
                    tag.dataSource = (Source)Enum.Parse(typeof(Source), inner);
                    break;
                case "refreshRate":
                    tag.refreshRate = Convert.ToInt32(inner);
                    // Loading the rate into the timer too means the first refresh comes one full
                    // period after loading.
                    tag.refreshTimeRemaining = Convert.ToInt32(inner);
                    break;
                case "name":
                    tag.name = inner;
                    break;
                case "description":
                    tag.description = inner;
                    break;
                case "tagName":
                    tag.tagName = inner;
                    break;
                case "structName":
                    tag.structName = inner;
                    break;
                case "locationName":
                    tag.locationName = inner;
                    break;
                // Unknown elements, including isChanged, data and the force flags written by
                // SerializeToXML, are ignored. Forces and values therefore do not survive a
                // reload.
                default:
                    break;
            }
            return tag;
        }

        /// <summary>
        /// Gets the next TagData from the XmlNode and add to the TagHandler
        /// </summary>
        /// <param name="node"></param>
        private static void GetTagDataFromXmlNode(XmlNode node)
        {
            // A TagData element at any depth becomes a tag; every other element is searched
            // recursively. Tags missing sysEvent keep DEFAULT.
            if (node.LocalName == "TagData")
            {
                TagData NewTagData = new TagData();

                foreach (XmlNode TagDataNode in node.ChildNodes)
                {
                    NewTagData = MapXmlTagData(NewTagData, TagDataNode);
                }
                TagHandler.tags.Add(NewTagData);
            }
            else
            {
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    GetTagDataFromXmlNode(childNode);
                }
            }
        }

        /// <summary>
        /// Retrieves the correct tag data for the input system event
        /// </summary>
        /// <param name="_sysEvent"></param>
        /// <returns></returns>
        public static TagData RetrieveTagElement(SystemEvent _sysEvent) {
            // When two tags share an event, only the first in list order is returned.
            TagData tagElem = TagHandler.tags.Find(x => x.sysEvent == _sysEvent);
            if (tagElem == null)
            {
                throw new System.ArgumentException("Tag Handler: Retreieve Tag Element Failed to find Tag element");
            }
            return tagElem;
        }

        /// <summary>
        /// Build the TagData array from the input XML File
        /// Create default tags from system events if the file does not exist
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>

        public static bool BuildTagData(String filename)
        {
            // Cleared first, so a failed load leaves either no tags or only the tags parsed before
            // the error.
            TagHandler.tags.Clear();
            #region GetFilePath

            String directory = String.Empty;
            try
            {
                // When the directory cannot be found, the paths below start with a bare backslash.
                directory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            }
            catch (NullReferenceException)
            {
                LogHandler.logMsg("Cannot find entry assembly", LogHandler.LogLevel.WARN);
            }

            /* Try to determine if the input path is relative or absolute file path */
            String input = filename;
            // An absolute path is used as it is; a relative name is looked for next to the assembly
            // first, then in its lib subfolder.
            filename = Path.IsPathRooted(input) ? input : directory + "\\" + input;
            if (!File.Exists(filename))
                filename = directory + "\\lib\\" + input;

            #endregion
            LogHandler.logMsg("Opening file at: " + filename, LogHandler.LogLevel.INFO);
            /* If filaname is found open the file and create children */
            if (File.Exists(filename))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    // Loading with no resolver keeps the document from fetching external DTDs or
                    // entities.
                    doc.XmlResolver = null;
                    doc.Load(filename);

                    // Load all TagData structures
                    foreach (XmlNode childNode in doc.ChildNodes)
                    {
                        
                        GetTagDataFromXmlNode(childNode);
                    }
                    // A file with no TagData elements counts as a failure.
                    if (TagHandler.tags.Count == 0)
                    {
                        throw new System.ArgumentException("No tags read from file");
                    }

                    return true;
                }
                catch (Exception e)
                {
                     LogHandler.logMsg("Error in reading Tag Data file " + filename + ". " + e.Message,
                     LogHandler.LogLevel.ERROR);
                    // Returns false on any parse error. Tags parsed before the error stay in the
                    // list.
                    return false;
                    
                }
            }
            else
            {
                LogHandler.logMsg("File does not exist: " + filename,
                    LogHandler.LogLevel.ERROR);
                LogHandler.logMsg("Creating new Tag Data file " + filename + ". ",
                    LogHandler.LogLevel.WARN);
                
                // Every event except DEFAULT gets a placeholder tag. This builds the defaults only
                // in memory; nothing is written here, and false is still returned.
                foreach (SystemEvent ev in Enum.GetValues(typeof(SystemEvent)))
                {
                    if (ev != SystemEvent.DEFAULT)
                    {
                        TagData newTag = new TagData(ev);
                        TagHandler.tags.Add(newTag);
                    }
                }
                return false;
                
            }
        }
    }
}
