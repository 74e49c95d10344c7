/*
 * Binds the passenger qualification questions and the sale product's driver list into the view.
 * BindQualificationQuestions shows each of five Yes/No question panels only when the validation
 * requirements carry its config field and a matching visible question. It fills each answer from
 * the product's saved custom fields, or else from the question, and tags the Yes button with the
 * field type. BindDrivers fills up to five driver panels from the product's MVI driver list, each
 * through the driver control the panel holds. FindIndexedControl and its two text box helpers look
 * up numbered controls by name inside a panel.
 */
using BF = Welvorio.Package.Core.BusinessFacade;
using BR = Welvorio.Package.Core.BusinessRules;
using DO = Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.Common;
using System.Linq;
using System.Collections.Generic;
using System;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    public partial class PassengerSaleProductQualify : AppViewBase
    {
        /// <summary>
        /// Each panel is hidden first, so a question dropped from the requirements since the last
        /// bind disappears. It shows again only when the config field, a question of the matching
        /// type and IsQuestionVisible all agree. A saved answer in CustomFieldsMbi wins over the
        /// question's own Answer. With neither Yes nor No in either, both buttons stay clear.
        /// </summary>
        private void BindQualificationQuestions(DO.DOSaleProduct settings)
        {
           HireRewardQuestionPanel.Visible = false;
           if (CurrentValidationReqs.HasConfigField(FormFieldType.PassengerQualificationsHireRewardOption))
           {
              DO.DODealerzoneQuestion question = CurrentValidationReqs.AdditionalQuestions.FirstOrDefault(q => ((DO.DODealerzoneQuestion)q).QuestionType == PassengerQualificationQuestion.HireRewardOption);
              if (question != null && this.IsQuestionVisible(question))
              {
                // The tag ties the Yes button to this field type. When answers are read back, each
                // extra question takes the Yes button whose tag matches its QuestionType.
                g_purchaseVehicleStockRideShareRewardYes.Tag =  FormFieldType.PassengerQualificationsHireRewardOption;
                 HireRewardQuestionPanel.Visible = true;
                 // ffe is made visible by any question that shows and is never hidden in this
                 // method.
                 ffe.Visible = true;

                 if (settings.CustomFieldsMbi.IsVehicleUseHireReward != null)
                 {
                    // A saved Yes sets only the Yes button and a saved No only the No button, so
                    // the pair never shows both chosen.
                    g_purchaseVehicleStockRideShareRewardYes.Value = settings.CustomFieldsMbi.IsVehicleUseHireReward == QuestionResult.Yes;
                    g_purchaseVehicleStockRideShareRewardNo.Value = settings.CustomFieldsMbi.IsVehicleUseHireReward == QuestionResult.No;
                 }
                 else
                 {
                    g_purchaseVehicleStockRideShareRewardYes.Value = question.Answer == QuestionResult.Yes;
                    g_purchaseVehicleStockRideShareRewardNo.Value = question.Answer == QuestionResult.No;
                 }
              }
           }

           RoadsideAssistanceQuestionPanel.Visible = false;
           if (CurrentValidationReqs.HasConfigField(FormFieldType.PassengerQualificationsRoadSideAssistance))
           {
              DO.DODealerzoneQuestion question = CurrentValidationReqs.AdditionalQuestions.FirstOrDefault(q => ((DO.DODealerzoneQuestion)q).QuestionType == PassengerQualificationQuestion.RoadsideAssistance);
              if (question != null && this.IsQuestionVisible(question))
              {
                 g_purchaseVehicleAssistPackageRoadsideAssistYes.Tag = FormFieldType.PassengerQualificationsRoadSideAssistance;
                 RoadsideAssistanceQuestionPanel.Visible = true;
                 ffe.Visible = true;

                 if (settings.CustomFieldsMbi.HasRoadsideAssist != null)
                 {
                    g_purchaseVehicleAssistPackageRoadsideAssistYes.Value = settings.CustomFieldsMbi.HasRoadsideAssist == QuestionResult.Yes;
                    g_purchaseVehicleAssistPackageRoadsideAssistNo.Value = settings.CustomFieldsMbi.HasRoadsideAssist == QuestionResult.No;
                 }
                 else
                 {
                    g_purchaseVehicleAssistPackageRoadsideAssistYes.Value = question.Answer == QuestionResult.Yes;
                    g_purchaseVehicleAssistPackageRoadsideAssistNo.Value = question.Answer == QuestionResult.No;
                 }

                 // A No for roadside assistance disables the towing panel. Only Enabled changes
                 // here. Whether the towing panel is shown is decided by the towing block below,
                 // which runs after this one.
                 if (g_purchaseVehicleAssistPackageRoadsideAssistNo.Value)
                 {
                    AdditionalTowingCapacityQuestionPanel.Enabled = false;
                 }
              }
           }

           AdditionalTowingCapacityQuestionPanel.Visible = false;
           if (CurrentValidationReqs.HasConfigField(FormFieldType.PassengerQualificationsAdditionalTow))
           {
              DO.DODealerzoneQuestion question = CurrentValidationReqs.AdditionalQuestions.FirstOrDefault(q => ((DO.DODealerzoneQuestion)q).QuestionType == PassengerQualificationQuestion.AdditionalTowingCapacity);
              if (question != null && this.IsQuestionVisible(question))
              {
                 g_purchaseVehicleStockAdditionTowingCapacityYes.Tag = FormFieldType.PassengerQualificationsAdditionalTow;
                 AdditionalTowingCapacityQuestionPanel.Visible = true;
                 ffe.Visible = true;

                 if (settings.CustomFieldsMbi.HasAdditionalTowingCapacity != null)
                 {
                    g_purchaseVehicleStockAdditionTowingCapacityYes.Value = settings.CustomFieldsMbi.HasAdditionalTowingCapacity == QuestionResult.Yes;
                    g_purchaseVehicleStockAdditionTowingCapacityNo.Value = settings.CustomFieldsMbi.HasAdditionalTowingCapacity == QuestionResult.No;
                 }
                 else
                 {
                    g_purchaseVehicleStockAdditionTowingCapacityYes.Value = question.Answer == QuestionResult.Yes;
                    g_purchaseVehicleStockAdditionTowingCapacityNo.Value = question.Answer == QuestionResult.No;
                 }
              }
           }

           ConsumableCoverQuestionPanel.Visible = false;
           if (CurrentValidationReqs.HasConfigField(FormFieldType.PassengerQualificationsConsumblesRemovalAndReplacement))
           {
              DO.DODealerzoneQuestion question = CurrentValidationReqs.AdditionalQuestions.FirstOrDefault(q => ((DO.DODealerzoneQuestion)q).QuestionType == PassengerQualificationQuestion.ConsumableCoverRequired);
              if (question != null && this.IsQuestionVisible(question))
              {
                g_purchaseVehicleStockConsumableRequiredYes.Tag = FormFieldType.PassengerQualificationsConsumblesRemovalAndReplacement;
                 ConsumableCoverQuestionPanel.Visible = true;
                 ffe.Visible = true;

               if (settings.CustomFieldsMbi.IsConsumableCoverRequired != null)
                  {
                    g_purchaseVehicleStockConsumableRequiredYes.Value = settings.CustomFieldsMbi.IsConsumableCoverRequired == QuestionResult.Yes;
                    g_purchaseVehicleStockConsumableRequiredNo.Value = settings.CustomFieldsMbi.IsConsumableCoverRequired == QuestionResult.No;
                 }
                 else
                 {
                    g_purchaseVehicleStockConsumableRequiredYes.Value = question.Answer == QuestionResult.Yes;
                    g_purchaseVehicleStockConsumableRequiredNo.Value = question.Answer == QuestionResult.No;
                 }
              }
           }

           DiagnosticRequiredQuestionPanel.Visible = false;
           if (CurrentValidationReqs.HasConfigField(FormFieldType.PassengerQualificationsDiagnosticRequired))
           {
              DO.DODealerzoneQuestion question = CurrentValidationReqs.AdditionalQuestions.FirstOrDefault(q => ((DO.DODealerzoneQuestion)q).QuestionType == PassengerQualificationQuestion.DiagnosticRequired);
              if (question != null && this.IsQuestionVisible(question))
              {
                 g_purchaseVehicleStockDiagnosticRequiredYes.Tag = FormFieldType.PassengerQualificationsDiagnosticRequired;
                 DiagnosticRequiredQuestionPanel.Visible = true;
                 ffe.Visible = true;

                 if (settings.CustomFieldsMbi.IsDiagnosticRequired != null)
                 {
                    g_purchaseVehicleStockDiagnosticRequiredYes.Value = settings.CustomFieldsMbi.IsDiagnosticRequired == QuestionResult.Yes;
                   g_purchaseVehicleStockDiagnosticRequiredNo.Value = settings.CustomFieldsMbi.IsDiagnosticRequired == QuestionResult.No;
                 }
                 else
                 {
                    g_purchaseVehicleStockDiagnosticRequiredYes.Value = question.Answer == QuestionResult.Yes;
                    g_purchaseVehicleStockDiagnosticRequiredNo.Value = question.Answer == QuestionResult.No;
                 }
              }
           }

           // The drivers panel follows only the config field, not a question. Once it is shown,
           // ResizeControls refits the group boxes.
           if (CurrentValidationReqs.HasConfigField(FormFieldType.MviMultipleDriverRequired))
           {
              MultipleDriversPanel.Visible = true;
              ffv.Visible = true;
              ffe.Visible = true;
              this.ResizeControls();
           }
           else
           {
              MultipleDriversPanel.Visible = false;
           }
        }

        /// <summary>
        /// A question is hidden only when it is marked electric-only and the selected fuel type's
        /// Code is none of the three listed values. Any other question is visible. Because
        /// &amp;&amp; short-circuits, the fuel type is read only for electric-only questions, and
        /// then its selection must be a DOLookupExternal.
        /// </summary>
        private bool IsQuestionVisible(DO.DODealerzoneQuestion question)
        {
           bool visible = true;
           
           // These extra properties enable or disable questions based on the vehicle
           // Such as an EV question should only be visible if the vehicle is an EV   
           if (question.IsElectricVehicleOnly && ((FldVehicleFuelType.SelectedValue as DO.DOLookupExternal).Code != 20.ToString() && (FldVehicleFuelType.SelectedValue as DO.DOLookupExternal).Code != 31.ToString() && (FldVehicleFuelType.SelectedValue as DO.DOLookupExternal).Code != 30.ToString()))
           {
              visible = false;
           }
           
           return visible;
        }

        /// <summary>
        /// Panels past the driver count are hidden, then one panel per driver is shown and its
        /// driver control bound. For example, two drivers hide panels 3 to 5, show panels 1 and 2,
        /// and leave fdm enabled; five drivers disable fdm. Each driver index also indexes the
        /// panel list, so the list must hold at most five drivers.
        /// </summary>
        private void BindDrivers(DO.DOSaleProduct settings, BF.BFDealerzone dealer, BF.BFEnvironment env, DO.DOVehicle vehicle)
        {
           fdl.Visible = true;
           var allPanels = this.GetDriverPanels();
            for (int i = 0; i < allPanels.Count; i++)
            {
               if (i >= settings.MviFields.Drivers.Count)
               {
                  allPanels[i].Visible = false;
               }
            }

           // This is computed before a default driver is added, so an empty driver list still
           // gives true here.
           fdm.Enabled = settings.MviFields.Drivers.Count < allPanels.Count();

            // An empty list gets one driver copied from the sale's primary customer, with
            // PercentageUse 100. It is added to the product's own list, so it remains after this
            // bind. The sale must have a primary customer.
            if (settings.MviFields.Drivers.Count == 0)
            {
               settings.MviFields.Drivers.Add(new DO.DOSaleProduct.DOSaleProductMviDriver
               {
                  Salutation = settings.Sale.PrimaryCustomer.Salutation,
                  FirstName = settings.Sale.PrimaryCustomer.FirstName,
                  LastName = settings.Sale.PrimaryCustomer.Name,
                  BirthDate = settings.Sale.PrimaryCustomer.BirthDate,
                  PercentageUse = 100
               });
            }

            for (int i = 0; i < settings.MviFields.Drivers.Count; i++)
            {
               DO.DOSaleProduct.DOSaleProductMviDriver driver = settings.MviFields.Drivers[i];
               System.Windows.Forms.Panel panel = allPanels[i];
               panel.Visible = true;

               // The driver control must be the panel's first child. A panel whose first child is
               // something else is shown but left unbound.
               PassengerSaleProductQualifyDriver driverBinding = panel.Controls[0] as PassengerSaleProductQualifyDriver;
                if (driverBinding != null)
               {
                    driverBinding.CurrentUserContext = this.CurrentUserContext;
                  // DriverNumber counts from 1, so the driver at index 0 is driver 1.
                  driverBinding.DriverNumber = i + 1;
                  driverBinding.CurrentValidationReqs = CurrentValidationReqs;
                  driverBinding.CurrentSaleProduct = settings;
                  driverBinding.CurrentVehicle = vehicle;
                  driverBinding.Bind(driver);
               }
            }
        }

        /// <summary>
        /// Returns the five driver panels in display order. BindDrivers relies on this order to
        /// match driver i to panel i.
        /// </summary>
        private List<System.Windows.Forms.Panel> GetDriverPanels()
        {
           List<System.Windows.Forms.Panel> panels = new List<System.Windows.Forms.Panel>()
           {
              DriverPanel1,
              DriverPanel2,
              DriverPanel3,
              DriverPanel4,
              DriverPanel5
           };

           foreach (System.Windows.Forms.Panel panel in panels)
           {
              // Reading Handle makes WinForms create the panel's window handle if it does not
              // exist yet. The value itself is discarded.
              _ = panel.Handle;
           }

           return panels;
        }
        
        private List<AppComboBoxMulti> GetDriverComboBoxes()
        {
            return new List<AppComboBoxMulti>()
            {
                fdw,
                fdv,
                fdu,
                fdt,
                fds,
                fdr
            };
        }

        /// <summary>
        /// The control's parent is shown before the value is set, so a field inside a hidden
        /// container becomes visible once it is given a value.
        /// </summary>
        private void SetTextBoxValue(System.Windows.Forms.Panel panel, int index, string controlPrefix, string value)
        {
            AppTextBox control = this.FindIndexedControl<AppTextBox>(panel, controlPrefix, index);
            control.Parent.Visible = true;
            control.Value = value;
        }
        
        private string GetTextBoxValue(System.Windows.Forms.Panel panel, int index, string controlPrefix)
        {
            return this.FindIndexedControl<AppTextBox>(panel, controlPrefix, index).Value;
        }
        
        /// <summary>
        /// Builds the name by dropping the prefix's last character and appending the index, then
        /// searches all descendants of the panel. For example, prefix txtDriverName1 with index 3
        /// searches for txtDriverName3. A control of that name must exist, because the first match
        /// is taken from the result array and indexing an empty result throws. A match of another
        /// type comes back as null.
        /// </summary>
        private T FindIndexedControl<T>(System.Windows.Forms.Panel panel, string controlPrefix, int index) where T : class
        {
            string prefix = controlPrefix;
            prefix = prefix.Remove(prefix.Length - 1, 1);
            return panel.Controls.Find(prefix + index.ToString(), true)[0] as T;
        }
   }
}
