/*
 * Backs the poster designer's property grid in three ways: it tracks whether the text-editing box
 * has keyboard focus, it supplies a hue-sorted list of the named WPF colors for binding, and it
 * applies typed height and width values to an Image. The size handlers take the Image from the
 * sending TextBox's DataContext and take the canvas from this control's DataContext as
 * IPosterDesignerMainViewModel, then limit the image to the canvas's rendered size. The focus flag
 * is copied to MainWindowViewModel.IsEditTextBoxFocused when Loaded fires. ShowWildcardWindow
 * reads it there to choose between replacing the selection and appending.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Drawing=System.Drawing;
using Welvorio.RichClient.MC3Controls.Wpf.PosterDesigner.ViewModels;
using Welvorio.Utilities.Common.PosterDesigner.Interfaces;

namespace Welvorio.RichClient.MC3Controls.Wpf.PosterDesigner.UserControls
   {
   /// <summary>
   /// Interaction logic for DesignerPropertyGrid.xaml
   /// </summary>
   public partial class DesignerPropertyGrid : UserControl
      {
      public DesignerPropertyGrid()
         {
         InitializeComponent();
         // PreviewGotKeyboardFocus tunnels down to the target, so this handler runs for focus
         // moves into any element inside this control.
         this.PreviewGotKeyboardFocus += DesignerPropertyGrid_OnPreviewGotKeyboardFocus;
         }

      /// <summary>
      /// Written by the focus handler and read only by the Loaded handler, which copies it to the
      /// view model.
      /// </summary>
      private bool textboxIsFocused = false;
      protected void DesignerPropertyGrid_OnPreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
         {
         // Tests Keyboard.FocusedElement at the moment the preview event fires. Only a TextBox
         // named "EditableText" sets the flag; any other focused element clears it.
         if (Keyboard.FocusedElement is TextBox && (Keyboard.FocusedElement as TextBox).Name == "EditableText")
            textboxIsFocused = true;
         else
            textboxIsFocused = false;
         }

      public class MyColor
         {
         private Color color;
         private string name;

         public Color Color
            {
            get { return color; }
            set { color = value; }
            }

         public string Name
            {
            get { return name; }
            set { name = value; }
            }
         }

      /// <summary>
      /// Null until first read; the getter then builds and caches the list.
      /// </summary>
      private List <MyColor> systemColors;
      public List <MyColor> SystemColors
         {
         get
            {
            // Built once: each public static property of Colors is read by reflection, with null
            // targets because the properties are static, and paired with its property name.
            // Setting the property to null makes the next read rebuild the list.
            if (systemColors == null)
               {
               systemColors = new List <MyColor>();
               PropertyInfo[] properties = typeof (Colors).GetProperties();
               foreach (var item in properties)
                  {
                  systemColors.Add(new MyColor { Color = (Color) item.GetValue(null, null), Name = item.Name });
                  }
               // After this sort the list runs by hue, then saturation, then brightness.
               systemColors.Sort(new ColorHueSaturationComparer());
               }
            return systemColors;
            }
         set { systemColors = value; }
         }


      /// <summary>
      /// Orders colors by HSB values through System.Drawing, whose GetHue gives degrees from 0 to
      /// 360 and whose GetSaturation and GetBrightness give values from 0 to 1.
      /// </summary>
      private class ColorHueSaturationComparer : IComparer <MyColor>
         {
         public int Compare(MyColor x, MyColor y)
            {
            // Alpha is dropped, so Transparent (alpha 0, white RGB) compares equal to White. Grays
            // have hue 0 and saturation 0, so Black, Gray and White sort before Red (hue 0,
            // saturation 1) and are ordered among themselves by brightness; Blue (hue 240) comes
            // after all of them.
            Drawing.Color color1 = Drawing.Color.FromArgb(x.Color.R, x.Color.G, x.Color.B);
            Drawing.Color color2 = Drawing.Color.FromArgb(y.Color.R, y.Color.G, y.Color.B);
            if (color1.GetHue() != color2.GetHue())
               {
               return color1.GetHue().CompareTo(color2.GetHue());
               }
            else if (color1.GetSaturation() != color2.GetSaturation())
               {
               return color1.GetSaturation().CompareTo(color2.GetSaturation());
               }
            else if (color1.GetBrightness() != color2.GetBrightness())
               {
               return color1.GetBrightness().CompareTo(color2.GetBrightness());
               }
            return 0;
            }
         }

      /// <summary>
      /// Sets the height of the Image bound as the TextBox's DataContext. Blank text, or text that
      /// does not parse as a number in the current culture, leaves the image unchanged. A value
      /// above the canvas ActualHeight is replaced by that height on both the image and its
      /// ContentControl parent: on a 600-high canvas, typing 800 gives 600. Without a view model,
      /// no limit is applied.
      /// </summary>
      private void HeightTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
         {
         var sendingTextbox = sender as TextBox;
         var img = sendingTextbox.DataContext as Image;

         if (!String.IsNullOrWhiteSpace(sendingTextbox.Text))
            {
            double newVal;
            if (!Double.TryParse(sendingTextbox.Text, out newVal))
               return;
            img.Height = newVal;
            var mainwindowVM = this.DataContext as IPosterDesignerMainViewModel;
            if (mainwindowVM != null && newVal > mainwindowVM.CurrentDrawingCanvas.ActualHeight)
               {
               img.Height = mainwindowVM.CurrentDrawingCanvas.ActualHeight;
               (img.Parent as ContentControl).Height = mainwindowVM.CurrentDrawingCanvas.ActualHeight;
               }
            }
         
         }

      /// <summary>
      /// Mirrors the height handler, using the canvas's ActualWidth for the limit.
      /// </summary>
      private void WidthTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
         {
         var sendingTextbox = sender as TextBox;
         var img = sendingTextbox.DataContext as Image;
         if (!String.IsNullOrWhiteSpace(sendingTextbox.Text))
            {
            double newVal;
            if (!Double.TryParse(sendingTextbox.Text, out newVal))
               return;
            img.Width = newVal;
            var mainwindowVM = this.DataContext as IPosterDesignerMainViewModel;
            if (mainwindowVM != null && newVal > mainwindowVM.CurrentDrawingCanvas.ActualWidth)
               {
               img.Width = mainwindowVM.CurrentDrawingCanvas.ActualWidth;
               (img.Parent as ContentControl).Width = mainwindowVM.CurrentDrawingCanvas.ActualWidth;
               }
            }
         }

      /// <summary>
      /// Pushes the focus flag to the view model once, at the moment the control loads.
      /// </summary>
      private void DesignerPropertyGrid_OnLoaded(object sender, RoutedEventArgs e)
         {
         (this.DataContext as MainWindowViewModel).IsEditTextBoxFocused = textboxIsFocused;
         }
      }
   }
