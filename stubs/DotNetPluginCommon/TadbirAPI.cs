// Stand-in for the host program's API: each call answers from, or changes, HostRecords.Current.
// Ids are positive and 0 means not found; a StringBuilder is filled up to its capacity, like a
// native buffer, and false is returned when nothing is found.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using SPPC.CPConverter;

namespace DotNetPluginCommon
{
    public static class TadbirAPI
    {
        static HostRecords Db { get { return HostRecords.Current; } }

        static IEnumerable<DataRow> Rows(string table)
        {
            return Db.Tables[table].Rows.Cast<DataRow>();
        }

        static DataRow Find(string table, int id)
        {
            return Rows(table).FirstOrDefault(r => (int)r["Id"] == id);
        }

        static DataRow FindBy(string table, string column, string value)
        {
            return Rows(table).FirstOrDefault(r => r[column] as string == value);
        }

        static int IdOf(DataRow row)
        {
            return row == null ? 0 : (int)row["Id"];
        }

        static int Nth(IEnumerable<DataRow> rows, string column, int n)
        {
            return rows.Select(r => (int)r[column]).ElementAtOrDefault(n);
        }

        static bool Fill(StringBuilder buffer, string text)
        {
            buffer.Length = 0;
            if (text == null)
                return false;
            buffer.Append(text.Length < buffer.Capacity ? text : text.Substring(0, buffer.Capacity - 1));
            return true;
        }

        static bool Fill(StringBuilder buffer, DataRow row, string column)
        {
            return Fill(buffer, row == null ? null : row[column].ToString());
        }

        static DataRow Host { get { return Rows("Host").First(); } }

        public static bool IsSubsystemAvailable(TadbirSubsystem subsystem)
        {
            return ((string)Host["Subsystems"]).Split(',').Contains(subsystem.ToString());
        }

        public static bool IsTadbirInLatinMode()
        {
            return (bool)Host["LatinMode"];
        }

        public static bool GetLoggedOnUserName(StringBuilder buffer)
        {
            return Fill(buffer, Host, "UserName");
        }

        #region Merchandise

        public static bool GetMerchandiseCodeFromId(int merchId, StringBuilder buffer)
        {
            return Fill(buffer, Find("Merchandise", merchId), "Code");
        }

        public static bool GetMerchandiseNameFromId(int merchId, StringBuilder buffer)
        {
            return Fill(buffer, Find("Merchandise", merchId), "Name");
        }

        public static bool GetMerchandiseNameFromCode(string code, StringBuilder buffer)
        {
            return Fill(buffer, FindBy("Merchandise", "Code", code), "Name");
        }

        public static int GetMerchandiseIdFromCode(string code)
        {
            return IdOf(FindBy("Merchandise", "Code", code));
        }

        public static int GetMerchandiseIdFromName(string name)
        {
            return IdOf(FindBy("Merchandise", "Name", name));
        }

        public static int GetMerchandiseIdFromBarcode(string barcode)
        {
            return IdOf(FindBy("Merchandise", "Barcode", barcode));
        }

        public static int GetNthKitIdContainingMerchId(int merchId, int n)
        {
            return Nth(Rows("KitContent").Where(r => (int)r["MerchId"] == merchId), "KitId", n);
        }

        public static int DoSelectMerchandise(StringBuilder name, StringBuilder code, bool multiSelect, bool showServices)
        {
            DataRow row = HostRecords.Pick("کالا", Rows("Merchandise").ToArray(), r => r["Code"] + " - " + r["Name"]);
            return Fill(name, row, "Name") && Fill(code, row, "Code") ? IdOf(row) : -1;
        }

        #endregion

        #region Paths

        static IEnumerable<DataRow> MappedStations(int pathId)
        {
            return Rows("Station").Where(r => (int)r["PathId"] == pathId && !string.IsNullOrEmpty(r["Latitude"] as string)
                && !string.IsNullOrEmpty(r["Longitude"] as string)).OrderBy(r => (int)r["StationOrder"]);
        }

        public static bool VELROVIK_GetPathMapInfo(int pathId, StringBuilder buffer)
        {
            string info = string.Concat(MappedStations(pathId).Select(r => "(" + r["Latitude"] + "," + r["Longitude"] + ")"));
            return Fill(buffer, info.Length == 0 ? null : info);
        }

        public static int VELROVIK_PathStationOrderToMapStationOrder(int pathId, int stationOrder)
        {
            return MappedStations(pathId).Count(r => (int)r["StationOrder"] <= stationOrder);
        }

        static int Column(string table, int id, string column)
        {
            DataRow row = Find(table, id);
            return row == null ? 0 : (int)row[column];
        }

        public static int VELROVIK_GetBLPathId(int billOfLadingId)
        {
            return Column("BillOfLading", billOfLadingId, "PathId");
        }

        public static int VELROVIK_GetBLCurrentPathStationOrder(int billOfLadingId)
        {
            return Column("BillOfLading", billOfLadingId, "StationOrder");
        }

        public static int VELROVIK_GetCNPathId(int containerId)
        {
            return Column("Container", containerId, "PathId");
        }

        public static int VELROVIK_GetCNCurrentPathStationOrder(int containerId)
        {
            return Column("Container", containerId, "StationOrder");
        }

        static int OnGoing(string table, int[] ids)
        {
            int[] onGoing = Rows(table).Where(r => (bool)r["OnGoing"]).Select(r => (int)r["Id"]).ToArray();
            if (ids != null)
                Array.Copy(onGoing, ids, Math.Min(ids.Length, onGoing.Length));
            return onGoing.Length;
        }

        public static int VELROVIK_GetOnGoingBillOfLadings(int[] billOfLadingIds)
        {
            return OnGoing("BillOfLading", billOfLadingIds);
        }

        public static int VELROVIK_GetOnGoingContainers(int[] containerIds)
        {
            return OnGoing("Container", containerIds);
        }

        #endregion

        #region Bills of lading and containers

        public static int VELROVIK_GetBLIdFromBLNo(string billOfLadingNo)
        {
            return IdOf(FindBy("BillOfLading", "No", billOfLadingNo));
        }

        public static bool VELROVIK_GetBLNoFromBLId(int billOfLadingId, StringBuilder buffer)
        {
            return Fill(buffer, Find("BillOfLading", billOfLadingId), "No");
        }

        public static int VELROVIK_GetInvoiceIdFromInvoiceNo(string invoiceNo)
        {
            return IdOf(FindBy("Invoice", "No", invoiceNo));
        }

        public static int VELROVIK_GetBLIdFromInvoiceId(int invoiceId)
        {
            return Column("Invoice", invoiceId, "BillOfLadingId");
        }

        public static int DoSelectBillOfLading(StringBuilder billOfLadingNo)
        {
            DataRow row = HostRecords.Pick("بارنامه", Rows("BillOfLading").ToArray(), r => (string)r["No"]);
            return Fill(billOfLadingNo, row, "No") ? IdOf(row) : -1;
        }

        public static bool VELROVIK_GetContainerNoFromContainerId(int containerId, StringBuilder buffer)
        {
            return Fill(buffer, Find("Container", containerId), "No");
        }

        public static int VELROVIK_GetContainerIdFromContainerNo(string containerNo)
        {
            return IdOf(FindBy("Container", "No", containerNo));
        }

        public static int DoSelectContainer(StringBuilder containerNo)
        {
            DataRow row = HostRecords.Pick("کانتینر", Rows("Container").ToArray(), r => (string)r["No"]);
            return Fill(containerNo, row, "No") ? IdOf(row) : -1;
        }

        /// <summary>Adds a container that is on no path; 0 for an empty or taken number or an unknown type.</summary>
        public static int VELROVIK_CreateContainer(string containerNo, int containerTypeId)
        {
            if (string.IsNullOrEmpty(containerNo) || FindBy("Container", "No", containerNo) != null || Find("ContainerType", containerTypeId) == null)
                return 0;
            int id = Db.NextId("Container");
            Db.Tables["Container"].Rows.Add(id, containerNo, containerTypeId, 0, 0, false);
            return id;
        }

        public static bool VELROVIK_IsContainerAssociated(int containerId, int billOfLadingId)
        {
            return Rows("ContainerBL").Any(r => (int)r["ContainerId"] == containerId && (int)r["BillOfLadingId"] == billOfLadingId);
        }

        public static bool VELROVIK_AssociateContainer(int containerId, int billOfLadingId)
        {
            if (Find("Container", containerId) == null || Find("BillOfLading", billOfLadingId) == null)
                return false;
            if (!VELROVIK_IsContainerAssociated(containerId, billOfLadingId))
                Db.Tables["ContainerBL"].Rows.Add(containerId, billOfLadingId);
            return true;
        }

        public static int VELROVIK_GetNthBoxId(int containerId, int n)
        {
            return Nth(Rows("Box").Where(r => (int)r["ContainerId"] == containerId), "Id", n);
        }

        public static int VELROVIK_GetContainerTypesCount()
        {
            return Db.Tables["ContainerType"].Rows.Count;
        }

        public static int VELROVIK_GetNthContainerTypeId(int n)
        {
            return Nth(Rows("ContainerType"), "Id", n);
        }

        public static bool VELROVIK_GetContainerTypeName(int containerTypeId, StringBuilder buffer)
        {
            return Fill(buffer, Find("ContainerType", containerTypeId), "Name");
        }

        #endregion

        #region Articles and serials

        public static int VELROVIK_GetBLArticleIdFromMerchId(int billOfLadingId, int merchOrKitId)
        {
            return IdOf(Rows("BLArticle").FirstOrDefault(r => (int)r["BillOfLadingId"] == billOfLadingId && (int)r["MerchId"] == merchOrKitId));
        }

        static DataRow FindCNArticle(int containerId, int boxId, int billOfLadingId, int merchId, int kitId)
        {
            return Rows("CNArticle").FirstOrDefault(r => (int)r["ContainerId"] == containerId && (int)r["BoxId"] == boxId
                && (int)r["BillOfLadingId"] == billOfLadingId && (int)r["MerchId"] == merchId && (int)r["KitId"] == kitId);
        }

        static DataRow FindCNArticle(int containerId, int cnArticleId)
        {
            DataRow row = Find("CNArticle", cnArticleId);
            return row != null && (int)row["ContainerId"] == containerId ? row : null;
        }

        public static int VELROVIK_GetCNArticleIdFromBLMerchKit(int containerId, int boxId, int billOfLadingId, int merchId, int kitId)
        {
            return IdOf(FindCNArticle(containerId, boxId, billOfLadingId, merchId, kitId));
        }

        /// <summary>
        /// The bill of lading's amount of the merchandise (or of the kit, when one is given), less
        /// what the other container articles of that bill of lading hold of it.
        /// </summary>
        public static decimal VELROVIK_CNGetMaxAssignableAmount(int containerId, int boxId, int kitId, int merchId, int billOfLadingId)
        {
            DataRow blArticle = Find("BLArticle", VELROVIK_GetBLArticleIdFromMerchId(billOfLadingId, kitId != 0 ? kitId : merchId));
            if (blArticle == null)
                return 0;
            return (decimal)blArticle["Amount"] - Rows("CNArticle").Where(r => (int)r["BillOfLadingId"] == billOfLadingId && (int)r["MerchId"] == merchId
                && (int)r["KitId"] == kitId && !((int)r["ContainerId"] == containerId && (int)r["BoxId"] == boxId)).Sum(r => (decimal)r["Amount"]);
        }

        public static int VELROVIK_InsertCNArticle(int containerId, int boxId, int billOfLadingId, int merchId, int kitId, decimal amount)
        {
            if (Find("Container", containerId) == null || (boxId != 0 && Column("Box", boxId, "ContainerId") != containerId)
                || Find("BillOfLading", billOfLadingId) == null || Find("Merchandise", merchId) == null || (kitId != 0 && Find("Merchandise", kitId) == null))
                return 0;
            int id = Db.NextId("CNArticle");
            Db.Tables["CNArticle"].Rows.Add(id, containerId, boxId, billOfLadingId, merchId, kitId, amount);
            return id;
        }

        public static bool VELROVIK_SetCNArticleAmount(int containerId, int boxId, int billOfLadingId, int merchId, int kitId, decimal amount)
        {
            DataRow row = FindCNArticle(containerId, boxId, billOfLadingId, merchId, kitId);
            if (row == null)
                return false;
            row["Amount"] = amount;
            return true;
        }

        public static decimal VELROVIK_GetCNArticleAmount(int containerId, int cnArticleId)
        {
            DataRow row = FindCNArticle(containerId, cnArticleId);
            return row == null ? 0 : (decimal)row["Amount"];
        }

        public static int VELROVIK_GetSerialedAmountOfCNArticle(int containerId, int cnArticleId)
        {
            return FindCNArticle(containerId, cnArticleId) == null ? 0 : Rows("Serial").Count(r => (int)r["CNArticleId"] == cnArticleId);
        }

        public static bool VELROVIK_IsSerialInUse(string serialNo, int containerId, int merchId)
        {
            return Rows("Serial").Any(r => (string)r["SerialNo"] == serialNo && Rows("CNArticle").Any(a => (int)a["Id"] == (int)r["CNArticleId"]
                && (int)a["ContainerId"] == containerId && (int)a["MerchId"] == merchId));
        }

        /// <summary>Records a serial on the container article; 0 when the article is unknown or its serials already fill its amount.</summary>
        public static int VELROVIK_AppendSerialNo(int containerId, int cnArticleId, string serialNo, string description)
        {
            DataRow article = FindCNArticle(containerId, cnArticleId);
            if (article == null || VELROVIK_GetSerialedAmountOfCNArticle(containerId, cnArticleId) >= (decimal)article["Amount"])
                return 0;
            int id = Db.NextId("Serial");
            Db.Tables["Serial"].Rows.Add(id, cnArticleId, serialNo, description);
            return id;
        }

        /// <summary>The description comes in the host's single-byte Persian code page.</summary>
        public static int VELROVIK_AppendSerialNo(int containerId, int cnArticleId, string serialNo, byte[] description)
        {
            return VELROVIK_AppendSerialNo(containerId, cnArticleId, serialNo, new SamanConverter().SamanToUnicode(description));
        }

        #endregion
    }
}
