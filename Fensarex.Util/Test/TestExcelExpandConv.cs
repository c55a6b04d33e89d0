/*
 * Checks that ExcelExpand and ExcelConv fit together: a workbook expanded with two variables and
 * their labels converts back into a map with those names, labels and cells.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using NUnit.Framework;

namespace Fensarex.Util.Test
{
    [TestFixture]
    public class TestExcelExpandConv
    {
        [Test]
        public void TestExpandThenConvert()
        {
            // A random temporary directory keeps test runs apart, and the finally block deletes it
            // with all its files even when an assertion fails.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                string source = Path.Combine(dir, "source.xlsx");
                var excelFeed = new ExcelFeed(source);
                excelFeed.InsertRowUnformatted(excelFeed.InsertWorksheet("Sheet"), 1, new List<string> { "Title" });
                excelFeed.Close();

                string target = Path.Combine(dir, "target.xlsx");
                ExcelExpand.ExpandExcel(source, new[] { "customer", "date" }, new[] { "Customer", "Date" }, target);
                string datMap = Path.Combine(dir, "result.datmap");
                ExcelConv.ConvertExcel(target, datMap);

                var doc = new XmlDocument();
                doc.Load(datMap);
                XmlNodeList variables = doc.DocumentElement.SelectNodes("Variable");
                // Two variables are expected, one per placeholder. B2 and B3, with the label
                // "Customer", expect each variable in column B of its own row starting at row 2,
                // with its label in column A.
                Assert.AreEqual(2, variables.Count);
                Assert.AreEqual("customer", variables[0].Attributes["Name"].Value);
                Assert.AreEqual("Customer", variables[0].Attributes["Label"].Value);
                Assert.AreEqual("B2", variables[0].Attributes["Cell"].Value);
                Assert.AreEqual("B3", variables[1].Attributes["Cell"].Value);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
