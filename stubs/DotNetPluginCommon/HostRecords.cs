// Stand-in for the host program's database: its records as an in-memory DataSet of typed tables,
// filled from an XML data file (one element a row, one attribute a column).
using System;
using System.Data;
using System.Windows.Forms;

namespace DotNetPluginCommon
{
    public class HostRecords : DataSet
    {
        static readonly string[] Schema =
        {
            "Host Subsystems UserName LatinMode:bool",
            "Path Id:int Name",
            "Station PathId:int StationOrder:int Name Latitude Longitude",
            "BillOfLading Id:int No PathId:int StationOrder:int OnGoing:bool",
            "Invoice Id:int No BillOfLadingId:int",
            "Container Id:int No TypeId:int PathId:int StationOrder:int OnGoing:bool",
            "ContainerType Id:int Name",
            "ContainerBL ContainerId:int BillOfLadingId:int",
            "Box Id:int ContainerId:int",
            "Merchandise Id:int Code Name Barcode",
            "KitContent KitId:int MerchId:int",
            "BLArticle Id:int BillOfLadingId:int MerchId:int Amount:decimal",
            "CNArticle Id:int ContainerId:int BoxId:int BillOfLadingId:int MerchId:int KitId:int Amount:decimal",
            "Serial Id:int CNArticleId:int SerialNo Description",
        };

        /// <summary>The records that TadbirAPI answers from.</summary>
        public static HostRecords Current { get; private set; } = new HostRecords();

        public HostRecords() : base("HostRecords")
        {
            foreach (string tableSpec in Schema)
            {
                string[] parts = tableSpec.Split(' ');
                DataTable table = Tables.Add(parts[0]);
                for (int i = 1; i < parts.Length; i++)
                {
                    string[] column = parts[i].Split(':');
                    Type type = column.Length == 1 ? typeof(string) : column[1] == "int" ? typeof(int) : column[1] == "bool" ? typeof(bool) : typeof(decimal);
                    DataColumn dc = table.Columns.Add(column[0], type);
                    dc.ColumnMapping = MappingType.Attribute;
                    if (type != typeof(string))
                        dc.DefaultValue = Convert.ChangeType(0, type);
                }
            }
        }

        /// <summary>Replaces the current records with those of the XML data file.</summary>
        public static void Load(string fileName)
        {
            HostRecords records = new HostRecords();
            records.ReadXml(fileName, XmlReadMode.IgnoreSchema);
            // A column that a row leaves out takes its default.
            foreach (DataTable table in records.Tables)
                foreach (DataRow row in table.Rows)
                    foreach (DataColumn column in table.Columns)
                        if (row.IsNull(column) && column.DefaultValue != DBNull.Value)
                            row[column] = column.DefaultValue;
            Current = records;
        }

        /// <summary>The id a new row of the table gets: one past the largest.</summary>
        public int NextId(string table)
        {
            object max = Tables[table].Compute("MAX(Id)", "");
            return max is int ? (int)max + 1 : 1;
        }

        /// <summary>A plain pick list of rows; returns the chosen one, or null when cancelled.</summary>
        public static DataRow Pick(string caption, DataRow[] rows, Func<DataRow, string> text)
        {
            using (Form form = new Form { Name = "PickList", Text = caption, RightToLeft = RightToLeft.Yes, StartPosition = FormStartPosition.CenterScreen })
            {
                ListBox lstItems = new ListBox { Name = "lstItems", Dock = DockStyle.Fill };
                foreach (DataRow row in rows)
                    lstItems.Items.Add(text(row));
                Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                int chosen = -1;
                btnOK.Click += (sender, e) => chosen = lstItems.SelectedIndex;
                form.Controls.AddRange(new Control[] { lstItems, btnOK });
                form.AcceptButton = btnOK;
                return form.ShowDialog() == DialogResult.OK && chosen != -1 ? rows[chosen] : null;
            }
        }
    }
}
