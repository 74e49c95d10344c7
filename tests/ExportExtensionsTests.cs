using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Extensions;
using Welvorio.RichClient.MC3Desktop.Administration.Extensions;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
    /// <summary>
    /// The export tab and the extension management window that Home opens, on the
    /// stand-in database.
    /// </summary>
    public class ExportExtensionsTests
    {
        private static readonly string ConnectionString = SqlStandInTests.ConnectionString;

        private static DAEnvironment Database()
        {
            return new DAEnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
        }

        private static ApplicationUserContext UserContext()
        {
            return new ApplicationUserContext("key", ConnectionString);
        }

        // Export tab (miExport_Click): the tab lists the export specs that the user holds a right
        // for, one header item each, and leaves out the others.
        [Fact]
        public async Task ExportTabListsTheExportSpecsOfTheUsersRights()
        {
            // The spec's provider lookup, which the tab reads when it loads the spec.
            DOLookupInternal provider = new DOLookupInternal { LookupInternalId = Guid.NewGuid(), Collection = LookupInternalCollection.ExportSpecProvider, Member = (int)ExportSpecProvider.Inventory, Name = "Export provider", Active = true };
            new BREnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown)).SaveLookupInternal(null, provider);
            DOExportSpec granted = new DOExportSpec { ExportSpecId = Guid.NewGuid(), Name = "Export spec " + Guid.NewGuid().ToString("N"), SpecProviderId = provider.LookupInternalId, Active = true };
            DOExportSpec other = new DOExportSpec { ExportSpecId = Guid.NewGuid(), Name = "Export spec " + Guid.NewGuid().ToString("N"), Active = true };
            new BFInterface(UserContext()).SaveExportSpec(null, granted);
            new BFInterface(UserContext()).SaveExportSpec(null, other);
            DOContact user = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, Username = "export" + Guid.NewGuid().ToString("N"), SecurityRights = granted.ExportSpecId.ToString(), Active = true };
            Database().Save(null, user);
            TestState.InvalidateCaches();
            ApplicationUserContext userContext = UserContext();
            userContext.OwnerId = user.ContactId;

            // As Home's OpenTab does: the tab is placed on the window, initialized and bound
            // without a record.
            using (Form host = new Form())
            {
                TabExport tab = new TabExport();
                host.Controls.Add(tab);
                tab.Initialize(userContext);
                await tab.BindAsync(null);

                List<DOExportSpec> listed = AllControls(tab).OfType<ExportHeaderItem>().Select(item => item.ExportSpec).ToList();
                DOExportSpec listedSpec = Assert.Single(listed, spec => spec.ExportSpecId == granted.ExportSpecId);
                Assert.Equal((int)ExportSpecProvider.Inventory, listedSpec.SpecProvider.Member);
                Assert.DoesNotContain(listed, spec => spec.ExportSpecId == other.ExportSpecId);
            }
        }

        // Manage extensions (ptb_ManageExtensions_Click): an extension's settings, edited in
        // ExtensionParams and saved by the management window, are read back from the database.
        [Fact]
        public void ExtensionManagementSavesAnExtensionsSettings()
        {
            // Of the Other panel, so that no job that takes the first accounting extension finds it.
            DOLookupInternal extenType = new DOLookupInternal { LookupInternalId = Guid.NewGuid(), Collection = LookupInternalCollection.ExtensionType, Member = (int)ExtenSpecType.Other, Name = "Extension other", Active = true };
            new BREnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown)).SaveLookupInternal(null, extenType);
            DOExtenSpec extenSpec = new DOExtenSpec { ExtenSpecId = Guid.NewGuid(), ExtenKey = ExtenSpecKey.XeroAPI, ExtenTypeId = extenType.LookupInternalId, Name = "Extension Xero API", Active = false };
            new BFInterface(UserContext()).SaveExtensionSpec(null, extenSpec);

            string certificate = "certificate-" + Guid.NewGuid().ToString("N");
            try
            {
                using (ExtensionManagementForm form = new ExtensionManagementForm(UserContext()))
                {
                    // The list shows the extension; its settings button names it by id.
                    ExtensionManageItem listed = AllControls(form).OfType<ExtensionManageItem>().Single(item => item.CurrentExtenSpec.ExtenSpecId == extenSpec.ExtenSpecId);
                    form.ShowExtension(new BFInterface(UserContext()).SelectExtensionSpec(listed.CurrentExtenSpec.ExtenSpecId));

                    ExtensionParams settings = AllControls(form).OfType<ExtensionParams>().Single();
                    Field<AppTextBox>(settings, "txtUsername").Value = certificate;
                    Field<AppRadioButton>(settings, "rdoActive").Value = true;
                    form.SaveExtension();
                }

                TestState.InvalidateCaches();
                DOExtenSpec saved = new BFInterface(UserContext()).SelectExtensionSpec(extenSpec.ExtenSpecId);
                Assert.Equal(certificate, saved.AccPacParamXeroAPICertificate);
                Assert.True(saved.Active);
            }
            finally
            {
                // The extension is left inactive in the shared database, so that no later job picks it up.
                DOExtenSpec stored = new BFInterface(UserContext()).SelectExtensionSpec(extenSpec.ExtenSpecId);
                DOExtenSpec inactive = (DOExtenSpec)stored.Copy();
                inactive.Active = false;
                new BFInterface(UserContext()).SaveExtensionSpec(stored, inactive);
            }
        }
    }
}
