using System;
using System.Reflection;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Tools;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
    public class ToolsViewsTests
    {
        [Fact]
        public void TaskBasicsFillJoinsDateAndTimeAndTakesReminderSeconds()
        {
            using (var view = new TaskBasics())
            {
                Field<AppDateTimeBox>(view, "_combo2").Value = new DateTime(2024, 3, 5, 9, 0, 0);
                Field<AppDateTimeBox>(view, "_textBox4").Value = new DateTime(2000, 1, 1, 14, 30, 0);
                var reminder = new DOLookupInternal { LookupInternalId = Guid.NewGuid(), Member = 900 };
                var reminders = new DOBaseCollection();
                reminders.Add(reminder);
                Field<AppComboBox>(view, "_comboReminder").SetItems(reminders);

                var task = new DOTask();
                view.Fill(task);

                Assert.Equal(new DateTime(2024, 3, 5, 14, 30, 0), task.StartDate);
                Assert.Equal(900, task.ReminderSecs);
            }
        }
    }
}
