/*
 * Checks ListPrintingModel.CreateReport on a two-item list by reading back the designed header
 * texts and the rendered rows. The first test passes no columns, so the header and widths come
 * from Entity_Type. The second passes a map from property path to header title. It also checks
 * that an unknown column throws and that an array instead of a List gives null.
 */
namespace SimpleSLReport.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Stimulsoft.Report;
    using Xunit;

    public class ListPrintingModelTests
    {
        /// <summary>
        /// A fixed timestamp makes the expected rows repeatable. Both sides format it with the
        /// current culture, through string concatenation here and ToString in the stub's Render, so
        /// the asserts hold under any culture.
        /// </summary>
        private static readonly DateTime _modifiedOn = new DateTime(2020, 1, 2, 3, 4, 5);

        /// <summary>
        /// The quoted name checks that quotes pass through unchanged. The null name checks that a
        /// null value renders as an empty cell.
        /// </summary>
        private readonly List<Entity_Type> _list = new List<Entity_Type>
        {
            new Entity_Type { Id = 7, Name = "Say \"hi\"", LastModifiedOn = _modifiedOn },
            new Entity_Type { Id = 8, Name = null, LastModifiedOn = _modifiedOn },
        };

        [Fact]
        public void ColumnsComeFromTheAttributesAndResources()
        {
            StiReport report = new ListPrintingModel().CreateReport(this._list, null, null);

            // Header text widths in column order: Id 1, Name 4 and LastModifiedOn 4.
            Assert.Equal(new[] { 1D, 4D, 4D }, report.Pages[0].Components[0].Components.Select(t => t.ClientRectangle.Width));
            Assert.Equal(new[] { "Id | Name | LastModifiedOn", "7 | Say \"hi\" | " + _modifiedOn, "8 |  | " + _modifiedOn }, Rows(report));
        }

        [Fact]
        public void ColumnsComeFromTheCaller()
        {
            var columns = new Dictionary<string, string> { { "Name.Length", "Length" }, { "Id", "No." }, { "LastModifiedOn", "" } };

            StiReport report = new ListPrintingModel().CreateReport(this._list, null, columns);

            // Widths follow the caller's order. Name.Length gets 4 like Name, Id gets 1 and
            // LastModifiedOn gets 4.
            Assert.Equal(new[] { 4D, 1D, 4D }, report.Pages[0].Components[0].Components.Select(t => t.ClientRectangle.Width));
            // Say "hi" with its quotes is 8 characters long, so the first row starts with 8. On
            // the second item the path stops at the null Name, so its Length cell is empty. An
            // empty title falls back to the property name LastModifiedOn.
            Assert.Equal(new[] { "Length | No. | LastModifiedOn", "8 | 7 | " + _modifiedOn, " | 8 | " + _modifiedOn }, Rows(report));

            var unknown = new Dictionary<string, string> { { "Missing", "" } };
            Exception ex = Assert.Throws<Exception>(() => new ListPrintingModel().CreateReport(this._list, null, unknown));
            // The exact message text is asserted, so a change in wording breaks this test.
            Assert.Equal("Nieprawidłowa nazwa kolumny", ex.Message);
            // The same columns over an array rather than a List give null instead of a report.
            Assert.Null(new ListPrintingModel().CreateReport(this._list.ToArray(), null, columns));
        }

        private static IEnumerable<string> Rows(StiReport report)
        {
            return report.RenderedPages[0].Components.Select(b => string.Join(" | ", b.Components.Select(t => t.Text.Value)));
        }
    }
}
