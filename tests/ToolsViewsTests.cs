using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Tools;
using Welvorio.Utilities.BusinessUtilities.Session;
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

        // The task panel bound to a task the user can't edit (a marketing e-mail) locks its name,
        // description and first group; bound after it to a general task, it unlocks them (they stayed
        // locked).
        [Fact]
        public void TaskBasicsUnlocksAnEditableTaskBoundAfterALockedOne()
        {
            using (var view = new TaskBasics())
            {
                view.Initialize(new ApplicationUserContext("key", SqlStandInTests.ConnectionString));
                view.Bind(new DOTask { TaskType = new DOLookupInternal { Member = (int)TaskType.MarketingSendEmail } });
                Assert.False(Field<AppTextBox>(view, "_textBoxName").Enabled);

                view.Bind(new DOTask { TaskType = new DOLookupInternal { Member = (int)TaskType.GeneralTask } });
                Assert.True(Field<AppTextBox>(view, "_textBoxName").Enabled);
                Assert.True(Field<AppTextBox>(view, "_descriptionBox").Enabled);
                Assert.True(Field<AppGroupBox>(view, "grpFirst").Enabled);
            }
        }

        // The purchased vehicles import's quick view shows a hold's year beside Reg. Year and its make
        // and model beside Manu/Model.
        [Fact]
        public void EditPurchasedVehiclesShowsTheYearAndTheMakeUnderTheirCaptions()
        {
            using (var view = new EditPurchasedVehicles())
            {
                view.Initialize(new ApplicationUserContext("key", SqlStandInTests.ConnectionString));
                view.Bind(new DOVehicleImpHold { Manu = "Toyota", RegYear = 2016, AuctionSheet = string.Empty, ImageNameCSV = string.Empty });

                Assert.Equal("2016", Field<AppLabel>(view, "txtRegYear").Caption);
                Assert.StartsWith("Toyota", Field<AppLabel>(view, "txtManuModel").Caption);
            }
        }

        // The task form's summary captions name the fields beside them: the status list Status:, the
        // due date Due:, the users Assigned to:, the task's type Type: (the status list showed under
        // Due:, the date under Status:, the users under Type:).
        [Fact]
        public void TaskBasicsCaptionsNameTheirFields()
        {
            using (var view = new TaskBasics())
            {
                Assert.Equal("Status:", Field<AppComboBox>(view, "_combo0").Caption);
                Assert.Equal("Due:", Field<AppDateTimeBox>(view, "_combo2").Caption);
                Assert.Equal("Assigned to:", Field<AppComboBox>(view, "_label6").Caption);
                Assert.Equal("Type:", Field<AppLabel>(view, "appLabel1").Caption);
            }
        }

        // The seeded task colour Blue, and a new general task to give a colour.
        private static readonly Guid Blue = new Guid("82c00000-0000-4000-8000-000000004015");

        private static DOTask NewTask(BFWorkflow bfWorkflow)
        {
            DOTask task = bfWorkflow.CreateTask(TaskType.ClientTask, TaskStatus.Pending, TaskPriority.Normal);
            task.Name = "Colour " + Guid.NewGuid().ToString("N");
            return task;
        }

        // The task form's Color list offers the seeded task colours (TaskColor 4010; it was empty), and a
        // task saved with one (Blue) is read back with it: its TaskColorId and, as DisplayColor, the
        // colour's eight hex digits.
        [Fact]
        public void TaskFormOffersTheSeededColoursAndASavedTaskKeepsItsColour()
        {
            ApplicationUserContext userContext = LogInAdministrator("Tools");
            var bfWorkflow = new BFWorkflow(userContext);
            DOTask task = NewTask(bfWorkflow);
            using (var form = new TaskForm(userContext, task))
            {
                AppComboBox colors = Field<AppComboBox>(Field<TaskBasics>(form, "_TaskBasics"), "_combo3");
                Assert.True(colors.Contains(new Guid("82c00000-0000-4000-8000-000000004011")));
                Assert.True(colors.Contains(Blue));
                colors.SelectedGuid = Blue;
                form.Save();
            }
            DOTask saved = bfWorkflow.SelectTask(task.TaskId, false);
            bfWorkflow.DeleteTask(saved);
            Assert.Equal(Blue, saved.TaskColorId);
            Assert.Equal("FFB8D8FF", saved.DisplayColor);
        }

        // The task list (the task viewer's TaskSearch) draws a task saved with a colour (Blue) in it: the
        // task's DisplayColor, the colour lookup's eight hex digits AARRGGBB (the list drew no colour).
        [Fact]
        public void TaskListDrawsAColouredTaskInItsColour()
        {
            ApplicationUserContext userContext = LogInAdministrator("Tools");
            var bfWorkflow = new BFWorkflow(userContext);
            DOTask task = NewTask(bfWorkflow);
            task.TaskColorId = Blue;
            bfWorkflow.SaveTask(null, task);
            try
            {
                using (var form = new Form())
                using (var search = new TaskSearch())
                {
                    form.Controls.Add(search);
                    search.Initialize(userContext);
                    search.PopulateForm();
                    var list = Field<ViewContainer>(search, "vcrTasks");
                    PumpUntil(() => list.HasItem(task.TaskId));
                    var view = Field<AppDataView>(list, "grdView");
                    DataGridView grid = view.GetViewState();
                    Assert.Equal(Color.FromArgb(0xB8, 0xD8, 0xFF).ToArgb(), grid.Rows[Array.IndexOf(view.GetRows(), task.TaskId)].DefaultCellStyle.BackColor.ToArgb());
                }
            }
            finally
            {
                bfWorkflow.DeleteTask(bfWorkflow.SelectTask(task.TaskId, false));
            }
        }
    }
}
