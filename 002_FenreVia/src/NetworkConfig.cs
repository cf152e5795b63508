/*
 * Keeps a network configuration in two ADO.NET DataSets. One holds RTUs with their FTP settings,
 * end nodes, slave-id ranges and custom data, and is loaded and saved as XML. The other holds node
 * type definitions with their data entries and register configurations. Init must run first: it
 * loads both schemas from embedded resources and caches the table references that the query and
 * add methods use. Queries return DataViews filtered through parent relations by name or type id,
 * and quotes in names are doubled first. Change tracking combines the DataSet's own row states
 * with a flag that CommitChanges sets and ReadConfig or WriteConfig clears.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using FenreVia.Properties;

namespace FenreVia
{
    public class NetworkConfig
    {
        private DataSet configDataSet;
        private DataSet nodesDataSet;

        private DataTable rtuTable;
        private DataTable ftpSettingsTable;
        private Localization localization;

        private DataTable endNodeTable;
        private DataTable endNodeParametersTable;
        private DataTable endNodeRegConfTable;
        private DataTable endNodeTypesTable;
        private DataTable slaveIdRangesTable;
        private DataTable customDataTable;
        private bool hasChanges = false;

        public NetworkConfig()
        {
            configDataSet = new DataSet();
            nodesDataSet = new DataSet();
        }

        public void Init()
        {
            // The schemas define the tables, columns and relations. The later ReadXml calls use
            // IgnoreSchema, so they load only what matches these schemas.
            StringReader configFile = new StringReader(Resources.Config);
            StringReader nodesFile = new StringReader(Resources.Node);
            configDataSet.ReadXmlSchema(configFile);
            nodesDataSet.ReadXmlSchema(nodesFile);
            localization = new Localization();

            // A table name missing from the schema yields null here, and the methods that later
            // use that field would throw NullReferenceException.
            rtuTable = configDataSet.Tables["RTU"];

            endNodeTable = configDataSet.Tables["Node"];
            slaveIdRangesTable = configDataSet.Tables["SlaveIdRange"];
            customDataTable = configDataSet.Tables["CustomData"];
            ftpSettingsTable = configDataSet.Tables["FtpSettings"];

            endNodeParametersTable = nodesDataSet.Tables["DataEntry"];
            endNodeRegConfTable = nodesDataSet.Tables["RegisterConfiguration"];
            endNodeTypesTable = nodesDataSet.Tables["NodeType"];

        }

        public void ReadConfig(string fileName)
        {
            // Clearing first makes the file replace the current rows instead of merging into them.
            configDataSet.Clear();
            
            configDataSet.ReadXml(fileName, XmlReadMode.IgnoreSchema);
            // The loaded rows become Unchanged and the flag is reset, so a freshly read file
            // reports no changes.
            acceptChanges();
        }

        public void WriteConfig(string fileName)
        {
            // A write error reaches the caller. Once saved, committed changes no longer count.
            configDataSet.WriteXml(fileName, XmlWriteMode.IgnoreSchema);
            hasChanges = false;
        }

        public string ProduceTempCurrentRtuFilename(string extPanId, string rtuName)
        {
            // The name comes only from extPanId and is relative to the working directory, so "ABC"
            // gives "ABC_bak.xml". Each call overwrites the same file.
            string filename = extPanId + "_bak.xml";
            DataSet tempSet = configDataSet.Copy();
            // Every pending edit is accepted in the copy so the deletes below run on Unchanged
            // rows. The live set keeps its pending changes.
            tempSet.AcceptChanges();
            // Delete on an Unchanged row only marks it Deleted and leaves it in Rows, so the loop
            // can go on. A plain WriteXml writes no Deleted rows.
            foreach (DataRow curr in tempSet.Tables["RTU"].Rows)
            {
                if (curr["Name"].ToString() != rtuName)
                {
                    curr.Delete();
                }
            }
            // Any write failure is swallowed and reported as an empty file name, which callers
            // have to test for.
            try
            {
                tempSet.WriteXml(filename, XmlWriteMode.IgnoreSchema);
            } catch {
                filename = "";
            }
            return filename;
        }

        public void ReadNodes(string fileName)
        {
            // HasChanges and the commit methods never look at this set.
            nodesDataSet.Clear();
            nodesDataSet.ReadXml(fileName, XmlReadMode.IgnoreSchema);
        }

        public DataView GetRtuView()
        {
            // This is the table's shared DefaultView, so a sort or filter one caller sets is seen
            // by every other caller.
            return rtuTable.DefaultView;
        }

        public DataRow GetFtpSettings(string rtuName)
        {
            // A null name leaves the view unfiltered, so the first FTP row of any RTU is returned.
            // No match returns null.
            DataView dataView = new DataView(ftpSettingsTable);
            if (rtuName != null)
            {
                // Parent(RTU_FtpSettings) follows the schema relation to the owning RTU row and
                // compares its Name.
                dataView.RowFilter = "Parent(RTU_FtpSettings).Name = '" + EscapeFilterValue(rtuName) + "'";
            }
            if (dataView.Count > 0)
                return dataView[0].Row;
            else
                return null;
        }

        /// <summary>
        /// A null name returns every node. The view is live, so later row changes show in it.
        /// </summary>
        public DataView GetEndNodeView(string rtuName)
        {
            DataView dataView = new DataView(endNodeTable);
            if (rtuName != null)
            {
                dataView.RowFilter = "Parent(RTU_Node).Name = '" + EscapeFilterValue(rtuName) + "'";
            }
            return dataView;
        }
        public void RemoveNodesFromRtu(string rtuName)
        {
            // Unlike the query methods, a null name removes nothing here.
            DataView dataView = new DataView(endNodeTable);
            if (rtuName != null)
            {
                dataView.RowFilter = "Parent(RTU_Node).Name = '" + EscapeFilterValue(rtuName) + "'";
                foreach (DataRowView entry in dataView)
                {
                    entry.Delete();
                }
            }

        }

        /// <summary>
        /// With a null name every node is counted.
        /// </summary>
        public int GetEndNodeCount(string rtuName)
        {
            DataView dataView = new DataView(endNodeTable);
            if (rtuName != null)
            {
                dataView.RowFilter = "Parent(RTU_Node).Name = '" + EscapeFilterValue(rtuName) + "'";
            }
            return dataView.Count;
        }
        public DataRow GetEndNode(string name)
        {
            // With no match, indexing the empty array throws IndexOutOfRangeException. If several
            // nodes share the name, the first is returned. GetEndNodeFromUid returns null instead.
            DataRow[] myNode = endNodeTable.Select("Name = '" + EscapeFilterValue(name) + "'");
            return myNode[0];
        }
        public DataRow GetEndNodeFromUid(string uid)
        {
            DataRow[] myNode = endNodeTable.Select("UniqueId = '" + EscapeFilterValue(uid) + "'");
            if (myNode.Length > 0)
            {
                return myNode[0];
            }
            else
            {
                return null;
            }
        }
        public DataView GetEndNodePropertiesView(string moduleType)
        {
            DataView dataView = new DataView(endNodeParametersTable);
            if (moduleType != null)
            {
                dataView.RowFilter = "Parent(NodeType_DataEntry).TypeId = '" + EscapeFilterValue(moduleType) + "'";
            }
            else
            {
                dataView.RowFilter = "Name = ''";
                //Return an empty table.
            }
            return dataView;
        }

        public DataView GetEndNodeRegisterConfigurationView(string moduleType)
        {
            DataView dataView = new DataView(endNodeRegConfTable);
            if (moduleType != null)
            {
                dataView.RowFilter = "Parent(NodeType_RegisterConfiguration).TypeId = '" + EscapeFilterValue(moduleType) + "'";
            }
            else
            {
                dataView.RowFilter = "Name = ''";
                //Return an empty table.
            }
            return dataView;
        }

        /// <summary>
        /// Ranges are found through the parent node's Name. A null name returns the ranges of all
        /// nodes.
        /// </summary>
        public DataView GetSlaveIdRanges(string nodeName)
        {
            DataView dataView = new DataView(slaveIdRangesTable);
            if (nodeName != null)
            {
                dataView.RowFilter = "Parent(Node_SlaveIdRange).Name = '" + EscapeFilterValue(nodeName) + "'";
            }
            return dataView;
        }

        public DataView GetCustomData(string nodeName)
        {
            DataView dataView = new DataView(customDataTable);
            if (nodeName != null)
            {
                dataView.RowFilter = "Parent(Node_CustomData).Name = '" + EscapeFilterValue(nodeName) + "'";
            }
            return dataView;
        }

        /// <summary>
        /// A null name leaves the view unfiltered, so the custom data of every node is deleted.
        /// </summary>
        public void RemoveCustomData(string nodeName)
        {
            DataView dataView = new DataView(customDataTable);
            if (nodeName != null)
            {
                dataView.RowFilter = "Parent(Node_CustomData).Name = '" + EscapeFilterValue(nodeName) + "'";
            }
            // A deleted row leaves the view's current rows, so Count drops by one each pass and
            // the loop ends.
            while (dataView.Count > 0)
                dataView.Delete(0);
        }

        public void AddSlaveIdRange(DataRow parent, string start, string end)
        {
            // Start and End are stored as given strings. The row is linked to its parent before it
            // is added to the table.
            DataRow newRange = slaveIdRangesTable.NewRow();
            newRange["Start"] = start;
            newRange["End"] = end;
            newRange.SetParentRow(parent);
            slaveIdRangesTable.Rows.Add(newRange);
        }

        public void AddSlaveIdRange(DataRow endNode)
        {
            // A new range gets the fixed bounds "10" to "15".
            this.AddSlaveIdRange(endNode, "10", "15");
        }

        public void AddCustomData(DataRow endNode, string name, string value)
        {
            DataRow newCustomData = customDataTable.NewRow();
            newCustomData["Name"] = name;
            newCustomData["Value"] = value;
            newCustomData.SetParentRow(endNode);
            customDataTable.Rows.Add(newCustomData);
        }

        public void AddRtu(string name, string ipAddress, string rfZone, string user, string pass, string macAddress)
        {
            DataRow newRtu = rtuTable.NewRow();
            newRtu["Name"] = name;
            newRtu["IpAddress"] = ipAddress;
            newRtu["RfZone"] = rfZone;
            // ExtPanId and ConfigStatus start at 0 for a new RTU.
            newRtu["ExtPanId"] = 0;
            newRtu["MacAddress"] = macAddress;
            newRtu["ConfigStatus"] = 0;
            rtuTable.Rows.Add(newRtu);
            

            // The credentials go into a child row, which is linked to the RTU row after that row
            // has been added.
            DataRow newFtpSettings = ftpSettingsTable.NewRow();
            newFtpSettings["User"] = user;
            newFtpSettings["Password"] = pass;
            newFtpSettings.SetParentRow(newRtu);
            ftpSettingsTable.Rows.Add(newFtpSettings);
        }

        /// <summary>
        /// rtu has to be a row of the RTU table. The RTU_Node relation then links it, and
        /// GetEndNodeView and GetEndNodeCount find the node by that RTU's name.
        /// </summary>
        public void AddEndNode(DataRow rtu, string name, byte slaveId, byte moduleType, bool modbusTunnel, string uniqueId, string transmissionInterval)
        {
            DataRow newEndNode = endNodeTable.NewRow();
            newEndNode["Name"] = name;
            newEndNode["SlaveId"] = slaveId;
            newEndNode["Type"] = moduleType;
            // A new node starts with ConfigStatus 0.
            newEndNode["ConfigStatus"] = 0;
            newEndNode["ModbusTunnel"] = modbusTunnel;
            newEndNode["UniqueId"] = uniqueId;
            newEndNode["TransmissionInterval"] = transmissionInterval;
            newEndNode.SetParentRow(rtu);
            endNodeTable.Rows.Add(newEndNode);
        }

        public DataTable GetEndNodeTypes()
        {
            return endNodeTypesTable;
        }

        public string GetEndNodeTypeStringFromType(byte type)
        {
            string ret = "";

            // Types 1 and 7 are answered without the types table. Any other type is looked up by
            // TypeId.
            if (type == 1)
            {
                ret = localization.Get("TopologyViewGatewayTypeName");
            }
            else if (type == 7)
            {
                ret = "Radio Test Tool RDT100Z";
            }
            else
            {
                // The loop does not break, so if several rows match, the last one wins. No match
                // leaves the empty result.
                foreach (DataRow nodeType in endNodeTypesTable.Rows)
                {
                    // The cast needs TypeId to be stored as a byte. Any other type throws
                    // InvalidCastException.
                    if ((byte)nodeType["TypeId"] == type)
                    {
                        ret = (String)nodeType["Name"];
                    }
                }
            }
            return ret;
        }

        public bool IsModbusTunnel(string endNodeType)
        {
            bool ret = false;

            // Matching is textual: "3" matches a TypeId of 3. A row whose cast fails is skipped by
            // the empty catch, and no match gives false.
            foreach (DataRow row in endNodeTypesTable.Rows)
            {
                try
                {
                    if (row["TypeId"].ToString() == endNodeType)
                    {
                        ret = (bool)row["ModbusTunnel"];
                        break;
                    }
                }
                catch { }
            }

            return ret;
        }

        public bool HasChanges()
        {
            // The flag keeps reporting commits that have not been written to a file. The DataSet
            // reports pending edits.
            return hasChanges || configDataSet.HasChanges();
        }

        public void RejectChanges()
        {
            // This reverts only edits made since the last AcceptChanges and leaves the flag alone,
            // so after CommitChanges HasChanges stays true.
            configDataSet.RejectChanges();
        }

        public void CommitChanges()
        {
            // The flag keeps HasChanges true after AcceptChanges resets the DataSet's own
            // tracking. A fresh ReadConfig or a WriteConfig clears it again.
            hasChanges = true;
            configDataSet.AcceptChanges();
        }

        private void acceptChanges()
        {
            // ReadConfig calls this, unlike CommitChanges, which sets the flag.
            hasChanges = false;
            configDataSet.AcceptChanges();
        }

        private static string EscapeFilterValue(string value)
        {
            // Single quotes are doubled so the value stays inside the quoted filter literal, for
            // example "Pump's" becomes "Pump''s".
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
