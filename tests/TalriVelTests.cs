/*
 * Exercises the packing-list importer plugin end to end, through its commands, configuration form,
 * about box and a few private helpers reached by reflection. The constructor reloads the host's
 * records from the sample data file and rewrites the static TalriVelSettings, which every test
 * reads and several change, so each test starts from the same import rules. Most tests drive a
 * command through Ui.Run, which answers the dialogs it opens in the listed order. Import puts the
 * file dialog first, then the caller's answers, then captures the log grid. Results turns that log
 * into text that can be compared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DotNetPluginCommon;
using TalriVel;
using Xunit;
using Importer = TalriVel.TalriVel;

public class TalriVelTests
{
    /// <summary>
    /// Paths relative to the test output directory, since Ui.OpenFiles joins them to the base
    /// directory before typing them into the file dialog.
    /// </summary>
    const string Sample = "SamplePackingList.xlsx", Errors = "Data/ErrorRows.xlsx", Wide = "Data/WideSheet.xlsx";
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets a fresh plugin after the host
    /// records are reloaded.
    /// </summary>
    readonly Importer _plugin;

    public TalriVelTests()
    {
        HostRecords.Load(Ui.Data);
        _plugin = new Importer();
        // The sample packing list: two title rows, then bill of lading, container, merchandise code and serial.
        TalriVelSettings.ShowPreview = false;
        TalriVelSettings.SheetIndex = 0;
        TalriVelSettings.RowsToSkip = 2;
        TalriVelSettings.LoadItemNoFromContext = true;
        TalriVelSettings.LoadBLNoFromExcel = TalriVelSettings.LoadContainerFromExcel = TalriVelSettings.LoadMerchandiseFromExcel = true;
        TalriVelSettings.BLNoColumn = "A";
        TalriVelSettings.BLSpecifier = BLSpecifier.BLNo;
        TalriVelSettings.ContainerColumn = "B";
        TalriVelSettings.MerchColumn = "C";
        TalriVelSettings.MerchSpecifier = MerchSpecifier.Code;
        TalriVelSettings.SerialNoColumn = "D";
        TalriVelSettings.AutoCreateEntities = true;
        TalriVelSettings.NewContainerTypeId = 1;
        TalriVelSettings.LoadDescriptionFromExcel = false;
        TalriVelSettings.DescDef = "کالای سالم";
        TalriVelSettings.BLDefId = TalriVelSettings.ContainerDefId = TalriVelSettings.MerchDefId = -1;
    }

    static DataTable Table(string name)
    {
        // Tests count a table's rows before and after an import to see how many records the plugin
        // added.
        return HostRecords.Current.Tables[name];
    }

    /// <summary>Runs the import command on the files and returns the log that it shows.</summary>
    DataTable Import(string parameter, string file, params (string, Action<Form>)[] answers)
    {
        // Stays null unless the log form appears, but then Ui.Run fails on the unanswered step
        // before this is returned.
        DataTable log = null;
        List<(string, Action<Form>)> steps = new List<(string, Action<Form>)> { Ui.OpenFiles(file) };
        steps.AddRange(answers);
        // The log form comes last. Closing it after copying its grid's table lets ExecuteCommand
        // return, and the assertion inside the job then checks that it returned true.
        steps.Add(("ImportLogForm", f =>
        {
            log = (DataTable)Ui.Find<DataGridView>(f, "grdLog").DataSource;
            f.Close();
        }));
        Ui.Run(() => Assert.True(_plugin.ExecuteCommand(0, parameter)), steps.ToArray());
        return log;
    }

    /// <summary>Each log row as "ok", or its error.</summary>
    static string[] Results(DataTable log)
    {
        // A row whose result flag is false is reported by its error text, so a whole import can be
        // compared as one array.
        return log.Rows.Cast<DataRow>().Select(r => (bool)r[Importer.LOG_CLMN_RESULT] ? "ok" : (string)r[Importer.LOG_CLMN_ERROR]).ToArray();
    }

    [Fact]
    public void HostLoadsPluginReadsIdentityAndPermissions()
    {
        // Arguments are the data file, the plugin assembly, then two "perms" queries for commands
        // 0 and 1. A False entry marks the end of a command's permission list, so command 0 has
        // two and command 1 none.
        string output = Ui.RunHost(Ui.Data, typeof(Importer).Assembly.Location, "perms", "0", "perms", "1");
        Assert.Contains("guid: {a8d1f09d-dcb7-4a4c-84cb-2ddab48008db}", output);
        Assert.Contains("api version: 7.6.61.0", output);
        Assert.Contains("perms 0 [0]: True VELROVIK VELROVIK_Container Create, Edit\n"
            + "perms 0 [1]: True VELROVIK VELROVIK_BillOfLadingDetail LoadFromOtherProvider\nperms 0 [2]: False\nperms 1 [0]: False", output);
    }

    [Fact]
    public void QueryGivesTheImportCommand()
    {
        string text, description;
        Assert.True(_plugin.QueryCommand(0, out text, out description));
        Assert.Equal("ورود فهرست بسته بندی", text);
        Assert.Contains("دسترسی ورود اطلاعات از اکسل", description);
        // Only command 0 is listed, although ExecuteCommand(1) still opens the tree in another
        // test.
        Assert.False(_plugin.QueryCommand(1, out text, out description));
    }

    [Fact]
    public void ImportRecordsSerialsAndAGainOnlyLogsThemAsRecorded()
    {
        // With this off, the bill from the context is not turned into a setting. Rows are instead
        // compared with it, and a message asks once what to do with rows of other bills.
        TalriVelSettings.LoadItemNoFromContext = false;
        int serials = Table("Serial").Rows.Count;
        // TGHU7654321, first met on a row of BL-1001, is linked to BL-1002 by that bill's rows.
        Table("ContainerBL").Rows.Remove(Table("ContainerBL").Rows.Cast<DataRow>().Single(r => (int)r["ContainerId"] == 2 && (int)r["BillOfLadingId"] == 2));
        DataTable log = Import("[BillOfLading=1]", Sample, Ui.Message("بارنامۀ بعضی از سطور", DialogResult.Yes));
        Assert.True(TadbirAPI.VELROVIK_IsContainerAssociated(2, 2));
        // Nine data rows follow the two skipped title rows, so the log numbers them 3 through 11.
        Assert.Equal(Enumerable.Range(3, 9), log.Rows.Cast<DataRow>().Select(r => (int)r[Importer.LOG_CLMN_ROW]));
        string[] results = Results(log);
        Assert.All(results.Take(7), r => Assert.Equal("ok", r));
        Assert.Equal("کالای سطر نامعلوم است.", results[7]);
        Assert.Contains("ستون سریال", results[8]);
        // One serial per successful row: seven rows are ok, so seven serials are added.
        Assert.Equal(serials + 7, Table("Serial").Rows.Count);
        Assert.Equal(new[] { "مدیر سیستم" }, log.Rows.Cast<DataRow>().Select(r => r[Importer.LOG_CLMN_USERNAME]).Distinct());
        // The default description reaches the host in its code page, with the Arabic yeh.
        Assert.Equal("کالاي سالم", Table("Serial").Rows[serials]["Description"]);
        // The new container was created and linked; the kit's merchandise went into a kit article.
        int newContainer = TadbirAPI.VELROVIK_GetContainerIdFromContainerNo("MSKU9990001");
        Assert.True(TadbirAPI.VELROVIK_IsContainerAssociated(newContainer, 1));
        Assert.NotEqual(0, TadbirAPI.VELROVIK_GetCNArticleIdFromBLMerchKit(1, 0, 1, 4, 3));
        Assert.Equal(2m, TadbirAPI.VELROVIK_GetCNArticleAmount(1, TadbirAPI.VELROVIK_GetCNArticleIdFromBLMerchKit(1, 0, 1, 1, 0)));

        // A second run of the same file answered No: the five bill 1 rows are now reported as
        // already recorded, the two other-bill rows are refused, and no serial is added.
        log = Import("[BillOfLading=1]", Sample, Ui.Message("بارنامۀ بعضی از سطور", DialogResult.No));
        results = Results(log);
        Assert.All(results.Take(5), r => Assert.Contains("ثبت شده است", r));
        Assert.All(results.Skip(5).Take(2), r => Assert.Equal("بارنامه سطر با بارنامۀ انتخاب شده متفاوت است.", r));
        Assert.Equal(serials + 7, Table("Serial").Rows.Count);
    }

    [Fact]
    public void ContextContainerOverridesTheSettingsOrAsksOnceWhenItDiffers()
    {
        TalriVelSettings.LoadItemNoFromContext = false;
        // Answering No refuses the four rows whose container is not container 1.
        string[] results = Results(Import("[Container=1]", Sample, Ui.Message("کانتینر بعضی از سطور", DialogResult.No)));
        Assert.Equal(4, results.Count(r => r == "کانتینر سطر با کانتینر انتخاب شده متفاوت است."));
        TalriVelSettings.LoadItemNoFromContext = true;
        // No answer is passed here, because with context loading on no message is expected. The
        // context container is written into the static settings and replaces the Excel column, so
        // every row logs the same container.
        DataTable log = Import("[Container=1]", Sample);
        Assert.Equal(1, TalriVelSettings.ContainerDefId);
        Assert.False(TalriVelSettings.LoadContainerFromExcel);
        Assert.Equal(new[] { "MSCU1234567" }, log.Rows.Cast<DataRow>().Select(r => r[Importer.LOG_CLMN_CONTAINER]).Distinct());
    }

    [Fact]
    public void PreviewRefusesAnEmptySerialColumnAndItsCancelStopsTheBatch()
    {
        TalriVelSettings.ShowPreview = true;
        TalriVelSettings.SerialNoColumn = "";
        int serials = Table("Serial").Rows.Count;
        // btnOK shows its message modally inside the step, so Ui.Run answers the listed Message
        // step while the click is still running. The form stays visible after that, and Cancel
        // then ends the batch without adding any serial.
        Ui.Run(() => _plugin.ExecuteCommand(0, ""), Ui.OpenFiles(Sample), ("ConfigureForm", f =>
        {
            // Eleven grid rows: the two title rows plus the nine data rows.
            Assert.Equal(11, Ui.Find<DataGridView>(f, "grdExcel").RowCount);
            Ui.Click(f, "btnOK");
            Assert.True(f.Visible);
            Ui.Click(f, "btnCancel");
        }), Ui.Message("ستون سریال"));
        Assert.Equal(serials, Table("Serial").Rows.Count);
    }

    [Fact]
    public void TreeShowsOnGoingBillsOfLadingWithTheirContainers()
    {
        // BL-1003 has no containers, so its line ends after the colon.
        Ui.Run(() => Assert.True(_plugin.ExecuteCommand(1, "")), ("VELROVIKTreeForm", f =>
        {
            TreeView tree = Ui.Find<TreeView>(f, "trvBillOfLadings");
            Assert.Equal(new[] { "BL-1001: MSCU1234567 TGHU7654321", "BL-1002: TGHU7654321", "BL-1003: " },
                tree.Nodes.Cast<TreeNode>().Select(n => n.Text + ": " + string.Join(" ", n.Nodes.Cast<TreeNode>().Select(c => c.Text))));
            f.Close();
        }));
    }

    [Fact]
    public void AboutShowsThePluginIdentity()
    {
        Ui.Run(() => Assert.True(_plugin.DisplaysAbout(-1) && _plugin.ExecuteAbout(-1)), ("PluginAboutForm", f =>
        {
            Assert.Contains("7.6.61.0", Ui.Find<Label>(f, "lblInfo").Text);
            f.Close();
        }));
        // The about box is offered only for index -1.
        Assert.False(_plugin.ExecuteAbout(0));
    }

    [Fact]
    public void ConfigurationLoadsASampleChoosesDefaultsAndTheNextImportFollowsIt()
    {
        TalriVelSettings.SerialNoColumn = "";
        // Each button below opens a modal dialog that the later steps answer in this order.
        // btnLoadSample gets the file dialog, btnSelectBL and btnSelectMerch get the two pick
        // lists, and btnMapFields gets MapToExcelForm. Reordering the clicks would break the
        // pairing.
        Ui.Run(() => Assert.True(_plugin.DisplaysConfig(0) && _plugin.ExecuteConfig(0)), ("ConfigureForm", f =>
        {
            Ui.Click(f, "btnLoadSample");
            DataGridView grid = Ui.Find<DataGridView>(f, "grdExcel");
            Assert.Equal("11/02/2026", grid.Rows[2].Cells[5].Value);
            Assert.Equal("880001", grid.Rows[5].Cells[3].Value);
            // Changing the sample sheet refills the grid from that sheet, which is why the cell
            // checked next differs.
            Ui.Find<NumericUpDown>(f, "numSampleSheet").Value = 2;
            Assert.Equal("INV-501", grid.Rows[2].Cells[0].Value);
            Assert.Equal(new[] { "A", "B", "C", "D", "E", "F" }, Ui.Find<ComboBox>(f, "cmbSerialExcel").Items.Cast<string>());
            Ui.Find<RadioButton>(f, "rdBLDefault").Checked = Ui.Find<RadioButton>(f, "rdMerchandiseAuto").Checked = true;
            Ui.Click(f, "btnSelectBL");
            Assert.Equal("BL-1002", Ui.Find<TextBox>(f, "txtDefBLNo").Text);
            Ui.Click(f, "btnSelectMerch");
            Assert.Equal("تلویزیون", Ui.Find<TextBox>(f, "txtMerchName").Text);
            Assert.Equal(2, Ui.Find<ComboBox>(f, "cmbNewContainerType").Items.Count);
            Ui.Click(f, "btnMapFields");
            Assert.Equal("D", Ui.Find<ComboBox>(f, "cmbSerialExcel").Text);
            Ui.Find<RadioButton>(f, "rdBLExcel").Checked = Ui.Find<RadioButton>(f, "rdMerchandiseExcel").Checked = true;
            // Setting SelectedIndex from the enum relies on the combo items being in the enum's
            // order.
            Ui.Find<ComboBox>(f, "cmbBLProperty").SelectedIndex = (int)BLSpecifier.InvoiceNo;
            Ui.Find<ComboBox>(f, "cmbMerchProperty").SelectedIndex = (int)MerchSpecifier.Name;
            Ui.Click(f, "btnOK");
        }), Ui.OpenFiles(Sample), Ui.Pick("BL-1002"), Ui.Pick("M-200 - تلویزیون"), ("MapToExcelForm", f =>
        {
            Ui.Find<ComboBox>(f, "cmbSerialColumn").SelectedItem = "D";
            Ui.Click(f, "btnOK");
        }));
        Assert.Equal(2, TalriVelSettings.BLDefId);
        Assert.Equal(2, TalriVelSettings.MerchDefId);
        Assert.Equal(1, TalriVelSettings.SheetIndex);
        Assert.Equal("D", TalriVelSettings.SerialNoColumn);
        // With no context parameter the saved configuration alone drives the import, which gives
        // two ok rows.
        Assert.Equal(new[] { "ok", "ok" }, Results(Import("", Sample)));
        Assert.True(TadbirAPI.VELROVIK_IsSerialInUse("ST-0101", 2, 4));
    }

    [Fact]
    public void ConfigurationRestoresTheCultureWhenAWorkbookFailsAndFitsSheetsAndColumnsToTheFile()
    {
        // A temporary copy can be deleted halfway through the test without touching the shared
        // sample.
        string copy = System.IO.Path.GetTempFileName();
        System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Sample), copy, true);
        Ui.Run(() => _plugin.ExecuteConfig(0), ("ConfigureForm", f =>
        {
            // An input sheet past the file's one sheet shows that sheet, and all its 28 columns can be mapped.
            Ui.Find<NumericUpDown>(f, "numInputSheet").Value = 3;
            Ui.Click(f, "btnLoadSample");
            Assert.Equal(0, Ui.Find<ComboBox>(f, "cmbSampleSheet").SelectedIndex);
            Ui.Click(f, "btnMapFields");
            // LoadFile is private, so it is invoked by reflection. Its failures arrive wrapped in
            // TargetInvocationException, which ThrowsAny still accepts.
            MethodInfo loadFile = typeof(ConfigureForm).GetMethod("LoadFile", BindingFlags.NonPublic | BindingFlags.Instance);
            Ui.InCulture("fr-FR", () =>
            {
                // A file that is no workbook, then a sample removed before another of its sheets is shown.
                Assert.ThrowsAny<Exception>(() => loadFile.Invoke(f, new object[] { Ui.Data }));
                // The culture must be back to fr-FR after LoadFile fails, showing that it restores
                // the culture on error.
                Assert.Equal("fr-FR", System.Globalization.CultureInfo.CurrentCulture.Name);
                loadFile.Invoke(f, new object[] { copy });
                System.IO.File.Delete(copy);
                // The sheet change reads the workbook again inside the Value setter, so the
                // deleted copy makes the setter itself throw.
                Assert.ThrowsAny<Exception>(() => Ui.Find<NumericUpDown>(f, "numSampleSheet").Value = 1);
                Assert.Equal("fr-FR", System.Globalization.CultureInfo.CurrentCulture.Name);
            });
            f.Close();
        }), Ui.OpenFiles(Wide), ("MapToExcelForm", f =>
        {
            // Twenty-eight columns end at AB: A–Z are the first 26, then AA and AB.
            Assert.Equal("AB", Ui.Find<ComboBox>(f, "cmbSerialColumn").Items.Cast<string>().Last());
            f.Close();
        }));
    }

    [Fact]
    public void ContextIdsAndColumnHeadersParse()
    {
        MethodInfo find = typeof(Importer).GetMethod("FindContextId", BindingFlags.NonPublic | BindingFlags.Instance);
        // The first case asks for BillOfLading and finds 42 even with a container entry after it.
        // An empty parameter, a missing closing bracket or a non-numeric value all give -1.
        Assert.Equal(new[] { 42, 7, -1, -1, -1 }, new[] { "[BillOfLading=42][Container=7]", "[Container=7]", "", "[Container=7", "[Container=x]" }
            .Select((p, i) => (int)find.Invoke(_plugin, new object[] { i == 0 ? "BillOfLading" : "Container", p })));
        // Zero-based indexes map to letters in bijective base 26: 25 is Z, 26 is AA, 701 (26 +
        // 26·26 − 1) is ZZ, and 702 is AAA.
        Assert.Equal(new[] { "A", "Z", "AA", "AB", "ZZ", "AAA" }, new[] { 0, 25, 26, 27, 701, 702 }.Select(Importer.ColumnIndexToColumnHeader));
    }

    [Fact]
    public void EachRowErrorIsLoggedAndTheImportGoesOn()
    {
        // With container type 99, creating the last row's missing container fails, and that
        // failure is the ninth result while the rows before it are still logged.
        TalriVelSettings.NewContainerTypeId = 99;
        Assert.Equal(new[]
        {
            "بارنامه سطر وجود ندارد.", "کانتینر سطر نامعلوم است.", "کالای سطر نامعلوم است.", "کالای سطر نامعلوم است.",
            "کالای سطر در بارنامه مرتبط درج نشده است و جز کیت متناظری نیز نیست.", "ok", "ok",
            "سطر متناظر در کانتینر پیدا نشد یا قابل درج نیست.", "کانتینر سطر وجود ندارد و تلاش برای ایجاد آن با خطا مواجه شد.",
        }, Results(Import("", Errors)));
        // The settings changed below add up within this test. With auto-create off, the same row
        // reports only that the container is missing.
        TalriVelSettings.AutoCreateEntities = false;
        Assert.Equal("کانتینر سطر وجود ندارد.", Results(Import("", Errors))[8]);
        // With the invoice specifier, the first row's error names an invoice and quotes the cell
        // value.
        TalriVelSettings.BLSpecifier = BLSpecifier.InvoiceNo;
        Assert.Equal("صورتحساب سطر 'BL-9999' وجود ندارد.", Results(Import("", Errors))[0]);
        TalriVelSettings.LoadBLNoFromExcel = false;
        TalriVelSettings.BLDefId = 99;
        // Once the bill comes from default id 99 instead of the sheet, the first row fails when
        // its container is assigned to that bill.
        Assert.Equal("تلاش برای تخصیص کانتینر به بارنامه با خطا مواجه شد.", Results(Import("", Errors))[0]);
    }

    /// <summary>
    /// An article with room is used as it is; a full one grows by one within the assignable
    /// amount, and only with auto-create on, which alone inserts a missing article.
    /// </summary>
    [Fact]
    public void ContainerArticleIsFoundOrCreatedWithinTheAssignableAmount()
    {
        MethodInfo findOrCreate = typeof(Importer).GetMethod("FindOrCreateProperCNArticleId", BindingFlags.NonPublic | BindingFlags.Static);
        // Only the auto-create flag, the merchandise and the kit vary; the other arguments stay
        // fixed.
        Func<bool, int, int, int> article = (auto, merch, kit) => (int)findOrCreate.Invoke(null, new object[] { auto, 1, 1, merch, 0, kit, 0 });
        // Without auto-create a missing article is not inserted, and 0 comes back.
        Assert.Equal(0, article(false, 1, 0));
        int fridge = article(true, 1, 0);
        Assert.Equal(1m, TadbirAPI.VELROVIK_GetCNArticleAmount(1, fridge));
        Assert.Equal(fridge, article(false, 1, 0));
        Assert.Equal(1m, TadbirAPI.VELROVIK_GetCNArticleAmount(1, fridge));
        TadbirAPI.VELROVIK_AppendSerialNo(1, fridge, "F-1", "");
        // One serial fills the article of amount 1, so without auto-create there is no room and 0
        // comes back.
        Assert.Equal(0, article(false, 1, 0));
        Assert.Equal(fridge, article(true, 1, 0));
        // With auto-create on, the same full article grows by one, from 1 to 2, instead of a new
        // article being made.
        Assert.Equal(2m, TadbirAPI.VELROVIK_GetCNArticleAmount(1, fridge));
        // Two of the five televisions already sit in this article with two serials, and the
        // other containers hold none: it may grow to five, not six.
        TadbirAPI.VELROVIK_AppendSerialNo(1, 1, "TV-0002", "");
        TadbirAPI.VELROVIK_SetCNArticleAmount(1, 0, 1, 2, 0, 5);
        // Three more serials make five, filling the article, so even with auto-create on it would
        // need six and 0 comes back.
        for (int i = 0; i < 3; i++)
            TadbirAPI.VELROVIK_AppendSerialNo(1, 1, "TV-1" + i, "");
        Assert.Equal(0, article(true, 2, 0));
    }
}
