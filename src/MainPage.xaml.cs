/*
 * Sets up an ink canvas for mouse and pen, and uses three click handlers to feed in-memory lists
 * into report definitions loaded from files. One handler binds a flat list, puts the current ink
 * strokes into an image field, exports a PDF to the app's local folder, opens it and shows the
 * report in the viewer. Another saves the ink strokes alone to a local file. The third binds a
 * master list and two nested subreports, each tied to its parent row by a parameter and a filter
 * expression. Each handler builds its own report object, so only the canvas and the viewer carry
 * over between clicks.
 */
using System;
using System.IO;
using System.Net.Http;
using Windows.Storage;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using System.Collections.Generic;

namespace App11
{
    public sealed partial class MainPage : Page
    {
        public MainPage()
        {
            this.InitializeComponent();
            // Touch is not included, so finger input draws no strokes.
            InkCanvas1.InkPresenter.InputDeviceTypes =
                Windows.UI.Core.CoreInputDeviceTypes.Mouse |
                Windows.UI.Core.CoreInputDeviceTypes.Pen;

            // Set initial ink stroke attributes.
            Windows.UI.Input.Inking.InkDrawingAttributes drawingAttributes =
                InkCanvas1.InkPresenter.CopyDefaultDrawingAttributes();

            drawingAttributes.Color = Windows.UI.Colors.Black;
            drawingAttributes.PenTip = Windows.UI.Input.Inking.PenTipShape.Circle;
            // A rotation of π/4 (45 degrees) combined with the 2 by 4 size below turns the
            // circular tip into a tilted oval, so stroke width changes with drawing direction.
            drawingAttributes.PenTipTransform =
                System.Numerics.Matrix3x2.CreateRotation((float)(Math.PI / 4.0));
            drawingAttributes.Size = new Windows.Foundation.Size(2, 4);
            // The attributes are a copy, so the changes apply only once they are written back
            // here.
            InkCanvas1.InkPresenter.UpdateDefaultDrawingAttributes(drawingAttributes);
        }
        /// <summary>
        /// The report reads these rows by property name, so a renamed property would need the same
        /// change in the report definition.
        /// </summary>
        public class ReportInfo
        {
            public int index { get; set; }
            public string Name { get; set; }
            public string Group { get; set; }
}
        /// <summary>
        /// The id value is what the first subreport's parameter passes down for each row.
        /// </summary>
        public class Person
        {
            public string GroupName { get; set; }
            public string IndexName { get; set; }
            public int CalYear { get; set; }
            public string SalesArea { get; set; }
            public string SalesPerson { get; set; }
            public int id { get; set; }
        }
        /// <summary>
        /// SalePersonId matches a Person id, and id matches a SaleDetail SaleId.
        /// </summary>
        public class Sale
        {
            public int SalePersonId { get; set; }
            public int id { get; set; }
            public string Product { get; set; }
            public int Income { get; set; }
        }
        public class SaleDetail
        {
            public int SaleId { get; set; }
            public string Detail { get; set; }
        }
        private async void Button_ClickAsync(object sender, RoutedEventArgs e)
        {
            // set datasource.
            var rpt = new C1.Xaml.FlexReport.C1FlexReport();
            // The path is relative to the working directory. The stream is closed right after
            // Load, so the report must read what it needs during Load. The second argument names
            // which report in the file to use.
            using (var fs = System.IO.File.OpenRead("test.flxr"))
            {
                rpt.Load(fs, "dbo.Table_1 Report");

            }
            List<ReportInfo> GroupReport;
            ReportInfo Report1;
            GroupReport = new List<ReportInfo>();
            Report1 = new ReportInfo();
            Report1.index = 1;
            Report1.Name = "Text Test";
            Report1.Group = "g1";
            GroupReport.Add(Report1);
            Report1 = new ReportInfo();
            Report1.index = 2;
            Report1.Name = "2 Test";
            Report1.Group = "g1";
            GroupReport.Add(Report1);
            Report1 = new ReportInfo();
            Report1.index = 3;
            Report1.Name = "3 Test";
            Report1.Group = "g2";
            GroupReport.Add(Report1);
            Report1 = new ReportInfo();
            Report1.index = 4;
            Report1.Name = "4 Test";
            Report1.Group = "g2";
            GroupReport.Add(Report1);
            // Four rows, two with Group "g1" and two with "g2".
            rpt.DataSource.Recordset = GroupReport;



            // set image value
            var ms = new System.IO.MemoryStream();
            // The strokes are written in the ink serialized format, and those bytes go to the
            // image field unchanged.
            await InkCanvas1.InkPresenter.StrokeContainer.SaveAsync(ms.AsOutputStream());
            byte[] bytearr = ms.ToArray();

            // The cast yields null if "Field1" is not an ImageField, and the next line would then
            // throw.
            var imgf = rpt.Fields["Field1"] as C1.Xaml.FlexReport.ImageField;
            imgf.Picture = bytearr;

            // render to pdf
            var localFolder = ApplicationData.Current.LocalFolder;
            // ReplaceExisting overwrites the PDF from the previous click.
            var file = await localFolder.CreateFileAsync("report.pdf", CreationCollisionOption.ReplaceExisting);
            var pdfFilter = new C1.Xaml.Document.Export.PdfFilter();
            // With ShowOptions off, export runs without showing an options dialog.
            pdfFilter.ShowOptions = false;
            pdfFilter.StorageFile = file;
            // Rendering is awaited before launch, so the file is complete when another app opens
            // it.
            await rpt.RenderToFilterAsync(pdfFilter);
            await Windows.System.Launcher.LaunchFileAsync(file);

            // also render to viewer
            FlexViewer1.DocumentSource = rpt;
        }

        /// <summary>
        /// Serializes the strokes the same way as the report handler and writes those bytes to
        /// report.png in the local folder, replacing any earlier file.
        /// </summary>
        private async void Save_ClickAsync(object sender, RoutedEventArgs e)
        {
            var ms = new System.IO.MemoryStream();
            await InkCanvas1.InkPresenter.StrokeContainer.SaveAsync(ms.AsOutputStream());
            byte[] bytearr = ms.ToArray();
            var localFolder = ApplicationData.Current.LocalFolder;
            var file = await localFolder.CreateFileAsync("report.png", CreationCollisionOption.ReplaceExisting);
            await Windows.Storage.FileIO.WriteBytesAsync(file, bytearr);

        }

        /// <summary>
        /// Links three levels: Person.id goes to spid, which filters Sale.SalePersonId, and Sale.id
        /// goes to pSaleId, which filters SaleDetail.SaleId. For example, person 1 gets sales 1 and
        /// 2, and sale 1 gets two detail lines. Person 4 has no sales, so its filter matches
        /// nothing.
        /// </summary>
        private async void MasterDetail_ClickAsync(object sender, RoutedEventArgs e)
        {

            // set master list data
            var rpt = new C1.Xaml.FlexReport.C1FlexReport();
            using (var fs = System.IO.File.OpenRead("dbtest.flxr"))
            {
                rpt.Load(fs, "dbo.PersonTable Report");
            }
            List<Person> Persons;
            Persons = new List<Person>();
            Persons.Add(new Person() { GroupName = "Sales", IndexName = "1", CalYear = 200, SalesArea = "Asia", SalesPerson = "machile", id = 1 });
            Persons.Add(new Person() { GroupName = "Sales", IndexName = "2", CalYear = 200, SalesArea = "Asia", SalesPerson = "john", id = 2 });
            Persons.Add(new Person() { GroupName = "Law", IndexName = "1", CalYear = 200, SalesArea = "eu", SalesPerson = "eusadi", id = 3 });
            Persons.Add(new Person() { GroupName = "Law", IndexName = "1", CalYear = 200, SalesArea = "au", SalesPerson = "ausale", id = 4 });

            // set first detail list data
            List<Sale> Sales;
            Sales = new List<Sale>();
            Sales.Add(new Sale() { SalePersonId = 1, id = 1, Product = "food", Income = 1000 });
            Sales.Add(new Sale() { SalePersonId = 1, id = 2, Product = "game", Income = 2000 });
            Sales.Add(new Sale() { SalePersonId = 2, id = 3, Product = "food", Income = 500 });
            Sales.Add(new Sale() { SalePersonId = 2, id = 4, Product = "book", Income = 2000 });
            Sales.Add(new Sale() { SalePersonId = 3, id = 5, Product = "food", Income = 1000 });
            // set second detail list data
            List<SaleDetail> salesDetails;
            salesDetails = new List<SaleDetail>();
            salesDetails.Add(new SaleDetail() { SaleId = 1, Detail = "apple sold 50" });
            salesDetails.Add(new SaleDetail() { SaleId = 1, Detail = "jucie sold 100" });
            salesDetails.Add(new SaleDetail() { SaleId = 2, Detail = "mongo has 100 left" });
            salesDetails.Add(new SaleDetail() { SaleId = 2, Detail = "mongo sold 3000" });
            salesDetails.Add(new SaleDetail() { SaleId = 3, Detail = "table broken" });

            // set data to report
            rpt.DataSource.Recordset = Persons;
            // The cast gives null if "subreport1" is not a subreport field, and the next line
            // would then throw.
            var sf = rpt.Fields["subreport1"] as C1.Xaml.FlexReport.SubreportField;

            var sds = sf.Subreport.DataSource;
            sds.Recordset = Sales;

            var param = new C1.Xaml.FlexReport.ReportParameter();
            param.Name = "spid";
            param.DataType = C1.Xaml.Document.ParameterType.Integer;
            // change parameter directly
            sf.Subreport.Parameters.Clear();
            // Clearing first leaves spid as the only parameter, whatever the loaded definition
            // declared.
            sf.Subreport.Parameters.Add(param);


            C1.Xaml.FlexReport.ReportParameterValue pv = new C1.Xaml.FlexReport.ReportParameterValue();
            pv.Name = "spid";
            // The expression is evaluated against the current master row, so each Person passes
            // its own id.
            pv.Value.Expression = "id";

            sf.ParameterValues.Clear();
            sf.ParameterValues.Add(pv);
            // [spid] refers to the parameter, so the Sale list is filtered again for each master
            // row.
            sf.Subreport.DataSource.Filter = "SalePersonId=[spid]";


            // for details

            var sfp = sf.Subreport.Fields["Field1"] as C1.Xaml.FlexReport.SubreportField;

            // The detail subreport sits inside the first subreport and repeats the same wiring one
            // level down.
            var sdsp = sfp.Subreport.DataSource;
            sdsp.Recordset = salesDetails;

            var paramp = new C1.Xaml.FlexReport.ReportParameter();
            paramp.Name = "pSaleId";
            paramp.DataType = C1.Xaml.Document.ParameterType.Integer;

            // change parameter directly
            sfp.Subreport.Parameters.Clear();
            sfp.Subreport.Parameters.Add(paramp);


            C1.Xaml.FlexReport.ReportParameterValue pvp = new C1.Xaml.FlexReport.ReportParameterValue();
            pvp.Name = "pSaleId";
            // Here "id" is evaluated in a Sale row, so it yields Sale.id, not Person.id.
            pvp.Value.Expression = "id";

            sfp.ParameterValues.Clear();
            sfp.ParameterValues.Add(pvp);
            // For example, sale 3 matches only "table broken", while sales 4 and 5 match no detail
            // rows.
            sdsp.Filter = "SaleId=[pSaleId]";
            // display report
            FlexViewer1.DocumentSource = rpt;
        }
    }
}
