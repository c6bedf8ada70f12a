/*
 * Checks the BribeTix tag table and its ini readers against small files written beside the test
 * assembly and deleted afterwards. TagHandler keeps its tags in a static list that each
 * BuildTagData call resets, so each test reads the list only after its own load. TagData carries a
 * tag's value, forcing, refresh countdown and subscriptions. The ini tests read records, interface
 * lists and event-to-tag mappings from one file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BribeTix;
using Xunit;

namespace Tests
{
    public class BribeTixTests
    {
        /// <summary>
        /// BuildTagData is given bare file names, so the tests write their files into the folder of
        /// the assembly holding TagHandler.
        /// </summary>
        private static readonly string Dir = Path.GetDirectoryName(typeof(TagHandler).Assembly.Location);

        /// <summary>
        /// Two tags: an external event at the top level and a polled tag inside a Group with an
        /// extra unknown element, which the load must still accept.
        /// </summary>
        private const string TagsXml =
            "<?xml version=\"1.0\"?>\n<Tags>\n" +
            "  <TagData><sysEvent>WELDER_READY</sysEvent><type>Boolean</type><dataSource>ExternalEvent</dataSource>" +
            "<refreshRate>0</refreshRate><name>Ready</name><tagName>MAIN.bReady</tagName></TagData>\n" +
            "  <Group><TagData><sysEvent>GB_STATUS_OK</sysEvent><type>Word</type><dataSource>ExternalPoll</dataSource>" +
            "<refreshRate>100</refreshRate><name>Status</name><unknown>x</unknown></TagData></Group>\n" +
            "</Tags>\n";

        private static string WriteFile(string name, string text)
        {
            string path = Path.Combine(Dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void BuildTagDataLoadsTagsFromXmlAndServesThem()
        {
            string path = WriteFile("test_tags.xml", TagsXml);
            try
            {
                // Both tags load, the grouped one included, and the unknown element does not fail
                // the load.
                Assert.True(TagHandler.BuildTagData("test_tags.xml"));
                Assert.Equal(2, TagHandler.tags.Count);
                TagData ready = TagHandler.RetrieveTagElement(SystemEvent.WELDER_READY);
                TagData status = TagHandler.RetrieveTagElement(SystemEvent.GB_STATUS_OK);
                Assert.Equal("MAIN.bReady", ready.tagName);
                Assert.Equal(DataType.Word, status.type);
                // The countdown starts at the refresh rate, 100.
                Assert.Equal(100, status.refreshTimeRemaining);
                // An event with no loaded tag throws ArgumentException rather than giving null.
                Assert.Throws<ArgumentException>(() => TagHandler.RetrieveTagElement(SystemEvent.GB_FAULT));

                // At first only Ready, with refresh rate 0, is due; taking 100 ms off Status's
                // countdown of 100 makes it due as well. Of the two, only Ready comes from an
                // external event.
                Assert.Equal(new[] { ready }, TagHandler.getTagsForRefresh());
                status.updateTagRefreshTimer(100);
                Assert.Equal(2, TagHandler.getTagsForRefresh().Count);
                Assert.Equal(new[] { ready }, TagHandler.getTagsForExtEvent());

                int fired = 0;
                // The handlers add 1 and 10, so fired ending at 1 shows that only the WELDER_READY
                // handler ran when both tags were set.
                TagHandler.SubscribeToEvent(SystemEvent.WELDER_READY, () => fired++);
                TagHandler.SubscribeToEvent(SystemEvent.GB_STATUS_OK, () => fired += 10);
                ready.setData(1);
                status.setData(5);
                Assert.Equal(1, fired);
                Assert.True(ready.getBoolData());
                Assert.Equal(5, status.getWordData());
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SerializedTagsLoadBack()
        {
            string source = WriteFile("test_tags.xml", TagsXml);
            string saved = Path.Combine(Dir, "test_saved.xml");
            try
            {
                TagHandler.BuildTagData("test_tags.xml");
                // Writes the loaded tags out and loads that file back; order, name and source must
                // survive the round trip.
                TagHandler.SerializeToXML(saved);
                Assert.True(TagHandler.BuildTagData("test_saved.xml"));
                Assert.Equal(2, TagHandler.tags.Count);
                Assert.Equal(SystemEvent.WELDER_READY, TagHandler.tags[0].sysEvent);
                Assert.Equal(SystemEvent.GB_STATUS_OK, TagHandler.tags[1].sysEvent);
                Assert.Equal("Status", TagHandler.tags[1].name);
                Assert.Equal(Source.ExternalPoll, TagHandler.tags[1].dataSource);
            }
            finally
            {
                File.Delete(source);
                File.Delete(saved);
            }
        }

        [Fact]
        public void MissingOrBadTagFilesFailTheLoad()
        {
            // A missing file fails the load but leaves a default table: one tag for each
            // SystemEvent value except DEFAULT, the first with tagName "tagName".
            Assert.False(TagHandler.BuildTagData("no_such_tags.xml"));
            Assert.Equal(Enum.GetValues(typeof(SystemEvent)).Length - 1, TagHandler.tags.Count);
            Assert.DoesNotContain(TagHandler.tags, t => t.sysEvent == SystemEvent.DEFAULT);
            Assert.Equal("tagName", TagHandler.tags[0].tagName);

            // Lower-casing an event name makes the file fail to load, and one tag is left in the
            // list.
            string path = WriteFile("test_bad.xml", TagsXml.Replace("GB_STATUS_OK", "gb_status_ok"));
            try
            {
                Assert.False(TagHandler.BuildTagData("test_bad.xml"));
                Assert.Single(TagHandler.tags);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void TagDataForcesTimersAndTypedGetters()
        {
            // While force is enabled, reads follow the force flag instead of the stored value:
            // setData(0) stores 1 with force on, and getBoolData turns false when force goes off
            // although data is still 1.
            TagData tag = new TagData(SystemEvent.WELDER_FAULTED);
            tag.isForceEnable = true;
            tag.isForceOn = true;
            tag.setData(0);
            Assert.Equal(1u, tag.data);
            Assert.True(tag.getBoolData());
            tag.isForceOn = false;
            Assert.False(tag.getBoolData());
            Assert.Throws<ArgumentException>(() => tag.getWordData());

            tag.isForceEnable = false;
            // On a non-string tag, setData with text and a number keeps only the number, 7; once
            // the type is String the text is kept and the Boolean getter throws.
            tag.setData("text", 7);
            Assert.Equal(7u, tag.data);
            Assert.Null(tag.strData);
            tag.type = DataType.String;
            tag.setData("text");
            Assert.Equal("text", tag.strData);
            Assert.Throws<ArgumentException>(() => tag.getBoolData());

            // A countdown already below zero restarts from the rate before subtracting, so -5
            // becomes 100 - 20 = 80; one at exactly 0 is only decremented, to -20.
            tag.refreshRate = 100;
            tag.refreshTimeRemaining = -5;
            tag.updateTagRefreshTimer(20);
            Assert.Equal(80, tag.refreshTimeRemaining);
            tag.refreshTimeRemaining = 0;
            tag.updateTagRefreshTimer(20);
            Assert.Equal(-20, tag.refreshTimeRemaining);
        }

        [Fact]
        public void IniFilesGiveRecordsInterfacesAndMappings()
        {
            // interface4 with no interface3 shows that the interface list stops at the first
            // missing number, giving TwinCAT and Serial; DEFAULT and an empty value both map to
            // empty strings, and all three keys appear.
            string path = WriteFile("test_integration.ini",
                "[Interfaces]\ninterface1=TwinCAT\ninterface2=Serial\ninterface4=Skipped\n" +
                "[SubscribedEvents]\nWELDER_READY=MAIN.bReady\nWELDER_FAULTED=DEFAULT\nGB_FAULT=\n");
            try
            {
                FileHandler file = new FileHandler(path);
                // A missing key throws ArgumentException, while a FileHandler made without a path
                // gives an empty string.
                Assert.Equal("Serial", file.retreiveRecord("Interfaces", "interface2"));
                Assert.Throws<ArgumentException>(() => file.retreiveRecord("Interfaces", "interface3"));
                Assert.Equal("", new FileHandler().retreiveRecord("Interfaces", "interface1"));

                Assert.Equal(new List<string> { "TwinCAT", "Serial" }, new FileHandlerIntegrationIni(path).getInterfaceList("Interfaces"));

                Dictionary<SystemEvent, string> map = new FileHandlerInterfaceIni(path).GetMappingDictionary();
                Assert.Equal(3, map.Count);
                Assert.Equal("MAIN.bReady", map[SystemEvent.WELDER_READY]);
                Assert.Equal("", map[SystemEvent.WELDER_FAULTED]);
                Assert.Equal("", map[SystemEvent.GB_FAULT]);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
