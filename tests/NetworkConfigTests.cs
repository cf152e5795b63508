/*
 * Round-trips a network configuration through XML and checks what comes back: gateways with their
 * FTP settings, end nodes, slave ID ranges and custom data. Every case builds its config through
 * create and starts in a new working directory, so the relative paths config.xml and catalogue.xml
 * never clash between tests. The second test also covers change tracking and saving one gateway to
 * a file of its own. The third test loads a node type catalogue and queries names, entries and
 * tunnel flags by type ID.
 */
using System.Data;
using System.IO;
using System.Linq;
using FenreVia;
using Xunit;

namespace Tests
{
    public class NetworkConfigTests
    {
        /// <summary>
        /// Pairs construction with Init; every config in these tests goes through here, including
        /// the ones that only read a file.
        /// </summary>
        private static NetworkConfig create()
        {
            NetworkConfig config = new NetworkConfig();
            config.Init();
            return config;
        }

        /// <summary>
        /// Two gateways, one of them with two nodes, written to config.xml and read back.
        /// </summary>
        private static NetworkConfig writeAndReadBack()
        {
            NetworkConfig config = create();
            // The apostrophes in these names make the write and read back handle quoting inside
            // XML values.
            config.AddRtu("North O'Hara", "127.0.0.1", "1", "user1", "secret1", "00:11:22:33:44:55");
            config.AddRtu("South", "127.0.0.2", "2", "user2", "secret2", "66:77:88:99:AA:BB");
            // Row 0 of the gateway view is the first gateway added, so Pump's meter and Tank go
            // under it and Boiler under the second; 3 is read back as the byte SlaveId and true as
            // ModbusTunnel.
            config.AddEndNode(config.GetRtuView()[0].Row, "Pump's meter", 3, 5, true, "0x0102030405060708", "60");
            config.AddEndNode(config.GetRtuView()[0].Row, "Tank", 4, 5, false, "0x2122232425262728", "30");
            config.AddEndNode(config.GetRtuView()[1].Row, "Boiler", 5, 5, false, "0x1112131415161718", "30");
            DataRow pump = config.GetEndNode("Pump's meter");
            // With no bounds given, the range is read back as 10-15; the second call gives 20-25.
            config.AddSlaveIdRange(pump);
            config.AddSlaveIdRange(pump, "20", "25");
            config.AddCustomData(pump, "Tariff", "night");
            config.WriteConfig("config.xml");

            // A second instance reads the file, so the assertions see only what was written to
            // disk, not the rows held in memory.
            NetworkConfig read = create();
            read.ReadConfig("config.xml");
            return read;
        }

        [Fact]
        public void ConfigReadBackHoldsGatewaysNodesRangesAndCustomData()
        {
            Ui.NewWorkingDirectory();
            NetworkConfig config = writeAndReadBack();

            // Gateways come back in the order they were added.
            Assert.Equal(new[] { "North O'Hara", "South" }, config.GetRtuView().Cast<DataRowView>().Select(r => r["Name"]));
            Assert.Equal("secret1", config.GetFtpSettings("North O'Hara")["Password"]);
            Assert.Equal("user2", config.GetFtpSettings("South")["User"]);
            // An unknown gateway name gives null rather than an exception.
            Assert.Null(config.GetFtpSettings("West"));
            Assert.Equal(new[] { "Pump's meter", "Tank" },
                config.GetEndNodeView("North O'Hara").Cast<DataRowView>().Select(r => r["Name"]));
            Assert.Equal(2, config.GetEndNodeCount("North O'Hara"));
            // A null gateway counts nodes under every gateway: 2 + 1 = 3.
            Assert.Equal(3, config.GetEndNodeCount(null));
            DataRow pump = config.GetEndNode("Pump's meter");
            // SlaveId is stored as a byte, so a boxed int 3 would not compare equal.
            Assert.Equal((byte)3, pump["SlaveId"]);
            Assert.Equal(true, pump["ModbusTunnel"]);
            Assert.Equal("Boiler", config.GetEndNodeFromUid("0x1112131415161718")["Name"]);
            Assert.Null(config.GetEndNodeFromUid("0x00"));
            Assert.Equal(new[] { "10-15", "20-25" },
                config.GetSlaveIdRanges("Pump's meter").Cast<DataRowView>().Select(r => r["Start"] + "-" + r["End"]));
            Assert.Empty(config.GetSlaveIdRanges("Tank"));
            Assert.Equal("night", config.GetCustomData("Pump's meter")[0]["Value"]);
            // A freshly read config reports no pending changes.
            Assert.False(config.HasChanges());
        }

        [Fact]
        public void RemovalsAreTrackedAndOneGatewayIsSavedApart()
        {
            Ui.NewWorkingDirectory();
            NetworkConfig config = writeAndReadBack();

            config.RemoveCustomData("Pump's meter");
            Assert.Empty(config.GetCustomData("Pump's meter"));
            // The South gateway is written alone, with its node, to a file named after the first
            // argument plus _bak.xml, and that name is returned.
            string file = config.ProduceTempCurrentRtuFilename("00AB", "South");
            Assert.Equal("00AB_bak.xml", file);
            Assert.True(config.HasChanges());
            // RejectChanges undoes the pending removal, so the single custom data entry comes
            // back.
            config.RejectChanges();
            Assert.False(config.HasChanges());
            Assert.Single(config.GetCustomData("Pump's meter"));

            NetworkConfig saved = create();
            // The backup is a complete config file holding one gateway and one node.
            saved.ReadConfig(file);
            Assert.Equal("South", saved.GetRtuView().Cast<DataRowView>().Single()["Name"]);
            Assert.Equal("Boiler", saved.GetEndNodeView(null).Cast<DataRowView>().Single()["Name"]);

            // Removing the nodes of one gateway leaves the other gateway's Boiler in place.
            config.RemoveNodesFromRtu("North O'Hara");
            Assert.Equal(0, config.GetEndNodeCount("North O'Hara"));
            Assert.Equal(1, config.GetEndNodeCount("South"));
            config.CommitChanges();
            Assert.True(config.HasChanges());
            // ThrowsAny also accepts derived exceptions, such as the one for a folder that does
            // not exist.
            Assert.ThrowsAny<IOException>(() => config.WriteConfig(Path.Combine("missing", "config.xml")));
        }

        [Fact]
        public void NodeCatalogueNamesTypesAndListsTheirEntries()
        {
            Ui.NewWorkingDirectory();
            // Two node types: type 5 has two data entries and one register configuration, while
            // type 3 has neither.
            File.WriteAllText("catalogue.xml", "<Nodes>" +
                "<NodeType><TypeId>5</TypeId><Name>MB2280</Name><ModbusTunnel>true</ModbusTunnel>" +
                "<DataEntry><Name>Counter 1</Name></DataEntry><DataEntry><Name>Counter 2</Name></DataEntry>" +
                "<RegisterConfiguration><Name>Holding</Name></RegisterConfiguration></NodeType>" +
                "<NodeType><TypeId>3</TypeId><Name>RUT955</Name><ModbusTunnel>false</ModbusTunnel></NodeType>" +
                "</Nodes>");
            NetworkConfig config = create();
            config.ReadNodes("catalogue.xml");

            Assert.Equal(2, config.GetEndNodeTypes().Rows.Count);
            Assert.Equal(new[] { "Counter 1", "Counter 2" },
                config.GetEndNodePropertiesView("5").Cast<DataRowView>().Select(r => r["Name"]));
            Assert.Empty(config.GetEndNodePropertiesView("3"));
            // A null type ID gives empty views rather than an exception.
            Assert.Empty(config.GetEndNodePropertiesView(null));
            Assert.Equal("Holding", config.GetEndNodeRegisterConfigurationView("5").Cast<DataRowView>().Single()["Name"]);
            Assert.Empty(config.GetEndNodeRegisterConfigurationView(null));
            // Types 1 and 7 resolve to names that the catalogue does not list, type 3 takes its
            // name from the catalogue, and the unknown type 9 gives an empty string.
            Assert.Equal("Gateway", config.GetEndNodeTypeStringFromType(1));
            Assert.Equal("Radio Test Tool RDT100Z", config.GetEndNodeTypeStringFromType(7));
            Assert.Equal("RUT955", config.GetEndNodeTypeStringFromType(3));
            Assert.Equal("", config.GetEndNodeTypeStringFromType(9));
            Assert.True(config.IsModbusTunnel("5"));
            Assert.False(config.IsModbusTunnel("3"));
            // An unknown type counts as no tunnel.
            Assert.False(config.IsModbusTunnel("9"));
        }
    }
}
