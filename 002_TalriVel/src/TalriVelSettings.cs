/*
 * Keeps the import options as static properties over the PluginSettings store. Each getter reads
 * one option by its string key and falls back to the given default, and each setter writes it back
 * under the same key. The static constructor sets the key prefix and per-user storage before any
 * property is first used. Enums are stored as integers, and the column options hold header text
 * chosen in MapToExcelForm.
 */
using DotNetPluginCommon;

namespace TalriVel
{
    /// <summary>
    /// How a bill-of-lading column is read, in the order of cmbBLProperty's items.
    /// </summary>
    public enum BLSpecifier
    {
        /// <summary>
        /// Stored as its integer value, so BLNo is 0 and InvoiceNo is 1; reordering these members
        /// changes the meaning of saved settings and of the picker items.
        /// </summary>
        BLNo,
        InvoiceNo
    }

    /// <summary>
    /// How a merchandise column is read, in the order of cmbMerchProperty's items.
    /// </summary>
    public enum MerchSpecifier
    {
        /// <summary>
        /// Stored as integers 0, 1 and 2, which must stay in step with saved settings and with the
        /// picker's item order.
        /// </summary>
        Name,
        Code,
        Barcode
    }

    /// <summary>
    /// The import settings. Defaults follow ConfigureForm's designer; an id of -1 means none.
    /// </summary>
    class TalriVelSettings : PluginSettings
    {
        /// <summary>
        /// Runs once, before the first use of any static member declared here, so every key below
        /// is read and written with this prefix.
        /// </summary>
        static TalriVelSettings()
        {
            // Keys take the form "<plugin guid>:ShowPreview", which keeps this plugin's options
            // apart from others in the same store.
            PluginSettings.OptionsPrefix = TalriVel.PluginGuid + ":";
            PluginSettings.UserLevel = true;
        }

        public static bool ShowPreview
        {
            get { return PluginSettings.GetBooleanOptionValue("ShowPreview", true); }
            set { PluginSettings.UpdateOptionValue("ShowPreview", value); }
        }

        public static bool LimitSampleFileRows
        {
            get { return PluginSettings.GetBooleanOptionValue("LimitSampleFileRows", true); }
            set { PluginSettings.UpdateOptionValue("LimitSampleFileRows", value); }
        }

        public static int SampleFilePreviewLimit
        {
            // Defaults to 100 rows.
            get { return PluginSettings.GetIntegerOptionValue("SampleFilePreviewLimit", 100); }
            set { PluginSettings.UpdateOptionValue("SampleFilePreviewLimit", value); }
        }

        /// <summary>
        /// Zero-based; the first sheet is 0.
        /// </summary>
        public static int SheetIndex
        {
            get { return PluginSettings.GetIntegerOptionValue("SheetIndex", 0); }
            set { PluginSettings.UpdateOptionValue("SheetIndex", value); }
        }

        public static int RowsToSkip
        {
            // Defaults to skipping 2 rows.
            get { return PluginSettings.GetIntegerOptionValue("RowsToSkip", 2); }
            set { PluginSettings.UpdateOptionValue("RowsToSkip", value); }
        }

        public static bool LoadItemNoFromContext
        {
            get { return PluginSettings.GetBooleanOptionValue("LoadItemNoFromContext", false); }
            set { PluginSettings.UpdateOptionValue("LoadItemNoFromContext", value); }
        }

        public static int LastActiveFieldTab
        {
            get { return PluginSettings.GetIntegerOptionValue("LastActiveFieldTab", 0); }
            set { PluginSettings.UpdateOptionValue("LastActiveFieldTab", value); }
        }

        public static bool LoadBLNoFromExcel
        {
            get { return PluginSettings.GetBooleanOptionValue("LoadBLNoFromExcel", true); }
            set { PluginSettings.UpdateOptionValue("LoadBLNoFromExcel", value); }
        }

        public static string BLNoColumn
        {
            // Empty by default, meaning no column has been chosen yet; MapToExcelForm reads and
            // writes this text.
            get { return PluginSettings.GetStringOptionValue("BLNoColumn", ""); }
            set { PluginSettings.UpdateOptionValue("BLNoColumn", value); }
        }

        public static BLSpecifier BLSpecifier
        {
            // A stored integer outside 0..1 still casts without error, giving an unnamed
            // BLSpecifier value.
            get { return (BLSpecifier)PluginSettings.GetIntegerOptionValue("BLSpecifier", (int)BLSpecifier.BLNo); }
            set { PluginSettings.UpdateOptionValue("BLSpecifier", (int)value); }
        }

        public static int BLDefId
        {
            // The default of -1 means no definition has been chosen.
            get { return PluginSettings.GetIntegerOptionValue("BLDefId", -1); }
            set { PluginSettings.UpdateOptionValue("BLDefId", value); }
        }

        public static string SerialNoColumn
        {
            get { return PluginSettings.GetStringOptionValue("SerialNoColumn", ""); }
            set { PluginSettings.UpdateOptionValue("SerialNoColumn", value); }
        }

        public static bool LoadMerchandiseFromExcel
        {
            get { return PluginSettings.GetBooleanOptionValue("LoadMerchandiseFromExcel", true); }
            set { PluginSettings.UpdateOptionValue("LoadMerchandiseFromExcel", value); }
        }

        public static int MerchDefId
        {
            // The default of -1 means no definition has been chosen.
            get { return PluginSettings.GetIntegerOptionValue("MerchDefId", -1); }
            set { PluginSettings.UpdateOptionValue("MerchDefId", value); }
        }

        public static string MerchColumn
        {
            get { return PluginSettings.GetStringOptionValue("MerchColumn", ""); }
            set { PluginSettings.UpdateOptionValue("MerchColumn", value); }
        }

        public static MerchSpecifier MerchSpecifier
        {
            // A stored integer outside 0..2 still casts without error, giving an unnamed
            // MerchSpecifier value.
            get { return (MerchSpecifier)PluginSettings.GetIntegerOptionValue("MerchSpecifier", (int)MerchSpecifier.Name); }
            set { PluginSettings.UpdateOptionValue("MerchSpecifier", (int)value); }
        }

        public static bool LoadContainerFromExcel
        {
            get { return PluginSettings.GetBooleanOptionValue("LoadContainerFromExcel", true); }
            set { PluginSettings.UpdateOptionValue("LoadContainerFromExcel", value); }
        }

        public static string ContainerColumn
        {
            get { return PluginSettings.GetStringOptionValue("ContainerColumn", ""); }
            set { PluginSettings.UpdateOptionValue("ContainerColumn", value); }
        }

        public static int ContainerDefId
        {
            // The default of -1 means no definition has been chosen.
            get { return PluginSettings.GetIntegerOptionValue("ContainerDefId", -1); }
            set { PluginSettings.UpdateOptionValue("ContainerDefId", value); }
        }

        public static bool AutoCreateEntities
        {
            get { return PluginSettings.GetBooleanOptionValue("AutoCreateEntities", true); }
            set { PluginSettings.UpdateOptionValue("AutoCreateEntities", value); }
        }

        public static int NewContainerTypeId
        {
            // The default of -1 means no container type has been chosen.
            get { return PluginSettings.GetIntegerOptionValue("NewContainerTypeId", -1); }
            set { PluginSettings.UpdateOptionValue("NewContainerTypeId", value); }
        }

        public static bool LoadDescriptionFromExcel
        {
            // Off by default, unlike the bill, merchandise and container loads.
            get { return PluginSettings.GetBooleanOptionValue("LoadDescriptionFromExcel", false); }
            set { PluginSettings.UpdateOptionValue("LoadDescriptionFromExcel", value); }
        }

        public static string SerialDescriptionColumn
        {
            get { return PluginSettings.GetStringOptionValue("SerialDescriptionColumn", ""); }
            set { PluginSettings.UpdateOptionValue("SerialDescriptionColumn", value); }
        }

        public static string DescDef
        {
            // Kept as text with an empty default, unlike the integer ids of the other definitions.
            get { return PluginSettings.GetStringOptionValue("DescDef", ""); }
            set { PluginSettings.UpdateOptionValue("DescDef", value); }
        }
    }
}
