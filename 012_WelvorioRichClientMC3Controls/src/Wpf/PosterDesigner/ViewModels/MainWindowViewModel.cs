/*
 * Serves as the poster designer main window's view model. It exposes one ICommand per editing
 * action, each a RelayCommand whose can-execute reads a matching bool property, and it forwards
 * the work to CurrentDrawingCanvas, which must be assigned before any command runs. Each action
 * clears its flag while it runs and restores it in a finally block, and several flags also test
 * the canvas's current selection. Bitmap and layout export go through save dialogs. The wildcard
 * command edits the TextBox passed as its parameter, guided by IsEditTextBoxFocused, which the
 * property grid sets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.Wpf.PosterDesigner.Helpers;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.PosterDesigner;
using Welvorio.Utilities.Common.PosterDesigner.Interfaces;
using Microsoft.Win32;
using Size=System.Windows.Size;

namespace Welvorio.RichClient.MC3Controls.Wpf.PosterDesigner.ViewModels
   {
   public class MainWindowViewModel : IPosterDesignerMainViewModel
      {
      /// <summary>
      /// The user context is stored first because ShowWildcardWindow passes it to the lookup query
      /// and the search dialog. Each predicate is a lambda that reads its property when queried, so
      /// setting the flag after the command is created still takes effect.
      /// </summary>
      public MainWindowViewModel(ApplicationUserContext currentUserContext)
         {
         this.CurrentUserContext = currentUserContext;
         CreateBitmapCommand = new RelayCommand(CreateBitmap, f => CreateBitmapCanExecute);
         CreateBitmapCanExecute = true;
         InsertImageCommand = new RelayCommand(InsertImage, f => InsertImageCanExecute);
         InsertImageCanExecute = true;
         InsertTextCommand = new RelayCommand(InsertText, f => InsertTextCanExecute);
         InsertTextCanExecute = true;
         SendToBackCommand = new RelayCommand(SendToBack, f => SendToBackCanExecute);
         SendToBackCanExecute = true;
         BringToFrontCommand = new RelayCommand(BringToFront, f => BringToFrontCanExecute);
         BringToFrontCanExecute = true;
         SaveLayoutCommand = new RelayCommand(SaveLayout, f => SaveLayoutCanExecute);
         SaveLayoutCanExecute = true;
         SetBackgroundImageCommand = new RelayCommand(SetBackgroundImage, f => SetBackgroundImageCanExecute);
         SetBackgroundImageCanExecute = true;
         DeleteElementCommand = new RelayCommand(DeleteElement, f => DeleteElementCanExecute);
         DeleteElementCanExecute = true;
         ShowWildcardWindowCommand = new RelayCommand(ShowWildcardWindow, f => ShowWildcardWindowCanExecute);
         ShowWildcardWindowCanExecute = true;
         // Installed fonts are sorted by name and kept only where the name matches a line of
         // TemplateFontList exactly, with case counting. A listed name with no installed font is
         // dropped, and the sorted order carries over to SystemFonts.
         var fontFamilies = Fonts.SystemFontFamilies.OrderBy(f => f.ToString()).ToList ();
         var appFontStrings = TemplateFontList.Split(new [] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
         SystemFonts = new List <FontFamily>();
         foreach (var appFont in fontFamilies)
            if (appFontStrings.Any(f => f.Equals(appFont.ToString())))
               SystemFonts.Add(appFont);
         }

      /// <summary>
      /// Field initializers run before the constructor body, so this resource string is already set
      /// when the constructor splits it.
      /// </summary>
      private readonly string TemplateFontList = Resources.WpfPosterResources.AppConfigTemplateFonts;

      private ICommand createBitmapCommand;
      public ICommand CreateBitmapCommand
         {
         get { return createBitmapCommand; }
         set { createBitmapCommand = value; }
         }

      private bool createBitmapCanExecute;
      public bool CreateBitmapCanExecute
         {
         get { return createBitmapCanExecute; }
         set { createBitmapCanExecute = value; }
         }

      /// <summary>
      /// Writes the canvas as PNG bytes to a chosen file. ShowDialog returns bool?, and only true
      /// (OK) proceeds, so a cancel or null writes nothing. File.WriteAllBytes replaces an existing
      /// file of the same name.
      /// </summary>
      public void CreateBitmap(object obj)
         {
         try
            {
            // The flag stays false for the duration of the call and is reset in finally even if
            // the dialog or the write throws; the other commands follow the same pattern.
            CreateBitmapCanExecute = false;
            var sfd = new SaveFileDialog { Filter = @"PNG Image (*.png)|*.png", FileName = "Layout.png" };
            var res = sfd.ShowDialog();
            if (res.HasValue && res.Value)
               {
               var imageBytes = CurrentDrawingCanvas.CreateBitmap();
               File.WriteAllBytes(sfd.FileName, imageBytes);
               }
            }
         finally
            {
            CreateBitmapCanExecute = true;
            }
         }

      private ICommand insertImageCommand;
      public ICommand InsertImageCommand
         {
         get { return insertImageCommand; }
         set { insertImageCommand = value; }
         }

      private bool insertImageCanExecute;
      public bool InsertImageCanExecute
         {
         get { return insertImageCanExecute; }
         set { insertImageCanExecute = value; }
         }

      /// <summary>
      /// The parameter is ignored; the canvas chooses and places the image.
      /// </summary>
      public void InsertImage(object obj)
         {
         try
            {
            InsertImageCanExecute = false;
            CurrentDrawingCanvas.InsertImage();
            }
         finally
            {
            InsertImageCanExecute = true;
            }
         }

      private ICommand insertTextCommand;
      public ICommand InsertTextCommand
         {
         get { return insertTextCommand; }
         set { insertTextCommand = value; }
         }

      private bool insertTextCanExecute;
      public bool InsertTextCanExecute
         {
         get { return insertTextCanExecute; }
         set { insertTextCanExecute = value; }
         }

      /// <summary>
      /// The parameter is ignored; the canvas adds the text element.
      /// </summary>
      public void InsertText(object obj)
         {
         try
            {
            InsertTextCanExecute = false;
            CurrentDrawingCanvas.InsertText();
            }
         finally
            {
            InsertTextCanExecute = true;
            }
         }

      private ICommand sendToBackCommand;
      public ICommand SendToBackCommand
         {
         get { return sendToBackCommand; }
         set { sendToBackCommand = value; }
         }

      private bool sendToBackCanExecute;
      public bool SendToBackCanExecute
         {
         // Along with the selection test, this getter also reads the stored flag, so SendToBack is
         // disabled while it runs. It requires a canvas holding a selected element whose ToString
         // is not "(no text)".
         get { return sendToBackCanExecute && CurrentDrawingCanvas != null && CurrentDrawingCanvas.CurrentSelectedElement != null && CurrentDrawingCanvas.CurrentSelectedElement.ToString() != "(no text)"; }
         set { sendToBackCanExecute = value; }
         }

      public void SendToBack(object obj)
         {
         try
            {
            SendToBackCanExecute = false;
            CurrentDrawingCanvas.SendToBack();
            }
         finally
            {
            SendToBackCanExecute = true;
            }
         }

      private ICommand bringToFrontCommand;
      public ICommand BringToFrontCommand
         {
         get { return bringToFrontCommand; }
         set { bringToFrontCommand = value; }
         }

      private bool bringToFrontCanExecute;
      public bool BringToFrontCanExecute
         {
         // The result depends only on the canvas and its selected element; the stored field plays
         // no part in it.
         get { return CurrentDrawingCanvas != null && CurrentDrawingCanvas.CurrentSelectedElement != null && CurrentDrawingCanvas.CurrentSelectedElement.ToString() != "(no text)"; }
         set { bringToFrontCanExecute = value; }
         }

      public void BringToFront(object obj)
         {
         try
            {
            BringToFrontCanExecute = false;
            CurrentDrawingCanvas.BringToFront();
            }
         finally
            {
            BringToFrontCanExecute = true;
            }
         }

      private ICommand saveLayoutCommand;
      public ICommand SaveLayoutCommand
         {
         get { return saveLayoutCommand; }
         set { saveLayoutCommand = value; }
         }

      private bool saveLayoutCanExecute;
      public bool SaveLayoutCanExecute
         {
         get { return saveLayoutCanExecute; }
         set { saveLayoutCanExecute = value; }
         }

      /// <summary>
      /// Toggle the save button enable/disable
      /// Show a save file dialog
      /// If OK was clicked then have the Canvas serialize it's state and save to disk
      /// </summary>
      /// <param name="obj"></param>
      public void SaveLayout(object obj)
         {
         try
            {
            SaveLayoutCanExecute = false;

            var sfd = new SaveFileDialog { Filter = @"Parameters in JSON|*.json", FileName = "Layout.json" };
            var res = sfd.ShowDialog();
            // GetValueOrDefault maps a null result to false, so only OK leads to serialization.
            if (res.GetValueOrDefault())
               {
               var layout = CurrentDrawingCanvas.SerializeLayout();

               // FileInfo.FullName resolves the chosen name to an absolute path, and File.Create
               // truncates an existing file. The writer is disposed before the stream, which
               // flushes the layout text into the file in StreamWriter's default UTF-8.
               using (var stream = File.Create(new FileInfo(sfd.FileName).FullName))
               using (var writer = new StreamWriter(stream))
                  {
                  writer.Write(layout);
                  }
               }
            }
         finally
            {
            SaveLayoutCanExecute = true;
            }
         }

      private ICommand loadLayoutCommand;
      public ICommand LoadLayoutCommand
         {
         get { return loadLayoutCommand; }
         set { loadLayoutCommand = value; }
         }

      private bool loadLayoutCanExecute;
      public bool LoadLayoutCanExecute
         {
         get { return loadLayoutCanExecute; }
         set { loadLayoutCanExecute = value; }
         }

      /// <summary>
      /// Toggle the load button enable/disable
      /// </summary>
      /// <param name="obj"></param>
      public void LoadLayout(object obj)
         {
         try
            {
            LoadLayoutCanExecute = false;
            }
         finally
            {
            LoadLayoutCanExecute = true;
            }
         }

      private ICommand setBackgroundImageCommand;
      public ICommand SetBackgroundImageCommand
         {
         get { return setBackgroundImageCommand; }
         set { setBackgroundImageCommand = value; }
         }

      private bool setBackgroundImageCanExecute;
      public bool SetBackgroundImageCanExecute
         {
         get { return setBackgroundImageCanExecute; }
         set { setBackgroundImageCanExecute = value; }
         }

      /// <summary>
      /// The canvas's SetImageBackground does the work; the parameter is ignored.
      /// </summary>
      public void SetBackgroundImage(object obj)
         {
         try
            {
            SetBackgroundImageCanExecute = false;
            CurrentDrawingCanvas.SetImageBackground();
            }
         finally
            {
            SetBackgroundImageCanExecute = true;
            }
         }

      private ICommand deleteElementCommand;
      public ICommand DeleteElementCommand
         {
         get { return deleteElementCommand; }
         set { deleteElementCommand = value; }
         }

      private bool deleteElementCanExecute;
      public bool DeleteElementCanExecute
         {
         // As with BringToFront, this is computed from the canvas selection alone.
         get { return CurrentDrawingCanvas != null && CurrentDrawingCanvas.CurrentSelectedElement != null && CurrentDrawingCanvas.CurrentSelectedElement.ToString() != "(no text)"; }
         set { deleteElementCanExecute = value; }
         }

      /// <summary>
      /// Asks for confirmation first, and answering No leaves the canvas untouched. The flag is
      /// cleared only on Yes, but finally resets it either way.
      /// </summary>
      public void DeleteElement(object obj)
         {
         try
            {
            if (MessageBox.Show("Are you sure you want to delete this element?", "Element Delete", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
               {
               DeleteElementCanExecute = false;
               CurrentDrawingCanvas.DeleteElement();
               }
            }
         finally
            {
            DeleteElementCanExecute = true;
            }
         }

      private ICommand showWildcardWindowCommand;
      public ICommand ShowWildcardWindowCommand
         {
         get { return showWildcardWindowCommand; }
         set { showWildcardWindowCommand = value; }
         }

      private bool showWildcardWindowCanExecute;
      public bool ShowWildcardWindowCanExecute
         {
         get { return CurrentDrawingCanvas != null && CurrentDrawingCanvas.CurrentSelectedElement != null && CurrentDrawingCanvas.CurrentSelectedElement.ToString() != "(no text)"; }
         set { showWildcardWindowCanExecute = value; }
         }

      public void ShowWildcardWindow(object obj)
         {
         try
            {
            ShowWildcardWindowCanExecute = false;

            // We want to have a list of lookups that the user can select from
            var termTypeLookups = new BFEnvironment(CurrentUserContext).SelectLookupInternalCollection(LookupInternalCollection.ExportVehicleField, Guid.Empty, false);

            // We want to only allow one selection and we don't want to show the 'Select All' option
            var dlg = new GeneralSearchDialog(CurrentUserContext, null, @"Select Wildcard", termTypeLookups) { ShowSelectAll = false };

            // The dialog returns a Windows Forms DialogResult. Nothing is inserted unless the user
            // confirms with at least one selection.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK && dlg.SelectedObjects.Count > 0)
               {
               // Lose focus from the XAML textbox so that the code behind will know it was selected with a programmatic click
               Keyboard.Focus(null);
               // The command parameter must be the TextBox to edit; its text and caret are read
               // after focus has been cleared.
               var textbox = obj as TextBox;
               var text = textbox.Text;

               // Worked case with the edit box focused: the text "Hello World" with caret 6 and
               // selection length 5 loses "World" to become "Hello ". Each wildcard is then
               // inserted at 6, and the index moves past it.
               var index = textbox.CaretIndex;
               if (!IsEditTextBoxFocused)
                  index = text.Length;
               // With the index at the end, nothing is removed, whatever the SelectionLength.
               text = text.Remove(index, IsEditTextBoxFocused ? textbox.SelectionLength : 0);

               // Wildcards go in one after another in the order SelectedObjects enumerates them.
               // Advancing the index by each wildcard's length keeps later ones after earlier
               // ones, so the caret ends after the last.
               foreach (DOLookupInternal lookup in dlg.SelectedObjects)
                  {
                  var wildcard = lookup.GetExportVehicleFieldWildcard();
                  text = text.Insert(index, wildcard);
                  index += wildcard.Length;
                  }
               textbox.Text = text;
               textbox.CaretIndex = index;
               }
            // Put the focus back on the textbox
            if (this.IsEditTextBoxFocused)
               Keyboard.Focus(obj as TextBox);
            }
         finally
            {
            ShowWildcardWindowCanExecute = true;
            }
         }

      private ApplicationUserContext currentUserContext;
      public ApplicationUserContext CurrentUserContext
         {
         get { return currentUserContext; }
         set { currentUserContext = value; }
         }

      private DrawingCanvas currentDrawingCanvas;
      /// <summary>
      /// Command methods call into this directly, so it must be set before any command is executed.
      /// While it is null, the selection-based predicates return false.
      /// </summary>
      public DrawingCanvas CurrentDrawingCanvas
         {
         get { return currentDrawingCanvas; }
         set { currentDrawingCanvas = value; }
         }

      private ICollection <FontFamily> systemFonts;
      /// <summary>
      /// Filled in the constructor with the installed fonts that the resource list permits.
      /// </summary>
      public ICollection <FontFamily> SystemFonts
         {
         get { return systemFonts; }
         set { systemFonts = value; }
         }

      private bool isEditTextBoxFocused = false;
      /// <summary>
      /// Written by DesignerPropertyGrid when it loads. ShowWildcardWindow reads it to choose
      /// between replacing the selection at the caret and appending at the end of the text.
      /// </summary>
      public bool IsEditTextBoxFocused
         {
         get { return isEditTextBoxFocused; }
         set { isEditTextBoxFocused = value; }
         }
      }
   }
