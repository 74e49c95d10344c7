/*
 * Drives ViewContainer directly with no host window's commands: one test feeds it an in-memory
 * two-country collection under a column layout given in class code, and checks id order, text
 * search, highlighting and column lookup; the other builds a database-defined view and sends Enter
 * to its inner grid through TestState's reflection helpers.
 */
using System;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Xunit;

namespace Dealership.Tests
{
    public class AdministrationViewsTests
    {
        [Fact]
        public void ViewContainerShowsAProgramListAndFindsAndHighlightsItsRows()
        {
            var nz = new DOCountry(true) { Id = Guid.NewGuid(), Name = "New Zealand" };
            var au = new DOCountry(true) { Id = Guid.NewGuid(), Name = "Australia" };
            var list = new DOBaseCollection();
            list.Add(nz);
            list.Add(au);

            using (var form = new Form())
            {
                var view = new ViewContainer();
                form.Controls.Add(view);
                view.InitializeView(null, ViewDefinitionSource.ClassCode,
                    new DONavigationView { ColumnNamesArray = new[] { "Name" }, ColumnCaptionsArray = new[] { "Country" } });
                form.Show();
                view.RefreshView(list, null);

                // Ids come back in insertion order, New Zealand then Australia, so the view does
                // not sort by name.
                Assert.Equal(new[] { nz.Id, au.Id }, view.GetIds());
                // "zeal" lowercase still finds "New Zealand", so the search is expected to match
                // text regardless of case.
                Assert.Same(nz, Assert.Single(view.SearchObjects("zeal")));

                view.SetHighlightedItem(au.Id);
                Assert.Same(au, view.GetHighlightedObject());
                // Index 0 resolves to the column name "Name", not its caption "Country".
                Assert.Equal("Name", view.GetColumnNameByIndex(0));
            }
        }

        // A list whose layout the database defines: Enter on it passes its open command on.
        [Fact]
        public void ViewContainerFromTheDatabasePassesOnItsOpenCommand()
        {
            using (var view = new ViewContainer())
            {
                view.InitializeView(null, ViewDefinitionSource.Database, new DONavigationView { ColumnNamesArray = new[] { "Name" }, ColumnCaptionsArray = new[] { "Country" } });
                // No collection is passed; this view is refreshed with only a parameter string.
                view.RefreshView(null, "parameters");
                string command = null;
                view.CommandInvoked += (sender, e) => command = e.Command;
                // Calls the private key handler of the inner "grdView" grid with a null sender.
                TestState.Invoke(TestState.Field<AppDataView>(view, "grdView"), "OnGridKeyDown", null, new KeyEventArgs(Keys.Enter));
                Assert.NotNull(command);
            }
        }
    }
}
