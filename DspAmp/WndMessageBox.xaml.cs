/*
 * Shows a message window with one, two or three buttons. Its header, message and captions are
 * styled by LanguageManager from LabelItems, and its header icon and gradient colour follow the
 * message type. Each button press first stores which button was pressed in MessageBoxResult. It
 * then either raises the matching event, leaving the window open for the handler, or, with no
 * handler, closes the window with DialogResult true. Persistent is stored for callers, and this
 * class does not act on it.
 */
namespace DspAmp {
  using System;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Media;
  using Language;

  /// <summary>
  /// For WND_MESSAGE_NONE, SetType makes no icon visible and the header stays white from top to
  /// bottom.
  /// </summary>
  public enum WND_MESSAGE_TYPE {WND_MESSAGE_NONE, WND_MESSAGE_SUCCESS, WND_MESSAGE_WARNING, WND_MESSAGE_ERROR, WND_MESSAGE_SYNCH};

  /// <summary>
  /// Interaction logic for WndMessageBox.xaml
  /// </summary>
  public partial class WndMessageBox : Window {

    /// <summary>
    /// Same parameters as EventHandler; the sender passed on is the one the Click handler received,
    /// not this window.
    /// </summary>
    public delegate void ButtonClickHandler(object sender, EventArgs e);

    public event ButtonClickHandler Button1Event;
    public event ButtonClickHandler Button2Event;
    public event ButtonClickHandler Button3Event;

    /// <summary>
    /// Holds a MessageBoxResult_Id value cast to int. It stays MESSAGE_BOX_NONE if the window is
    /// closed without a button press.
    /// </summary>
    public int MessageBoxResult;
    public bool Persistent;

    /// <summary>
    /// One-button form: Buttons 2 and 3 are hidden and emptied, so only Button1 can set a result.
    /// </summary>
    public WndMessageBox(Window owner, LabelItem header, LabelItem message, LabelItem caption1, WND_MESSAGE_TYPE type, bool persistent) {

      InitializeComponent();

      Owner = owner;

      LanguageManager.SetElementStyle(txtHeader, header);
      LanguageManager.SetElementStyle(txtMessage, message);
      LanguageManager.SetElementStyle(Button1, caption1);

      SetType(type);

      Button1.Visibility = System.Windows.Visibility.Visible;
      Button2.Visibility = System.Windows.Visibility.Hidden;
      Button2.Content = string.Empty;
      Button3.Visibility = System.Windows.Visibility.Hidden;
      Button3.Content = string.Empty;

      MessageBoxResult = (int)MessageBoxResult_Id.MESSAGE_BOX_NONE;

      Persistent = persistent;
    }

    /// <summary>
    /// Two-button form; only Button3 is hidden and emptied.
    /// </summary>
    public WndMessageBox(Window owner, LabelItem header, LabelItem message, LabelItem caption1, LabelItem caption2, WND_MESSAGE_TYPE type, bool persistent) {

      InitializeComponent();

      Owner = owner;

      LanguageManager.SetElementStyle(txtHeader, header);
      LanguageManager.SetElementStyle(txtMessage, message);
      LanguageManager.SetElementStyle(Button1, caption1);
      LanguageManager.SetElementStyle(Button2, caption2);

      SetType(type);

      Button1.Visibility = System.Windows.Visibility.Visible;
      Button2.Visibility = System.Windows.Visibility.Visible;
      Button3.Visibility = System.Windows.Visibility.Hidden;
      Button3.Content = string.Empty;

      MessageBoxResult = (int)MessageBoxResult_Id.MESSAGE_BOX_NONE;

      Persistent = persistent;
    }

    /// <summary>
    /// Three-button form; every caption comes from a LabelItem and nothing is hidden.
    /// </summary>
    public WndMessageBox(Window owner, LabelItem header, LabelItem message, LabelItem caption1, LabelItem caption2, LabelItem caption3, WND_MESSAGE_TYPE type, bool persistent) {

      InitializeComponent();

      Owner = owner;

      LanguageManager.SetElementStyle(txtHeader, header);
      LanguageManager.SetElementStyle(txtMessage, message);
      LanguageManager.SetElementStyle(Button1, caption1);
      LanguageManager.SetElementStyle(Button2, caption2);
      LanguageManager.SetElementStyle(Button3, caption3);

      SetType(type);
      Button1.Visibility = System.Windows.Visibility.Visible;
      Button2.Visibility = System.Windows.Visibility.Visible;
      Button3.Visibility = System.Windows.Visibility.Visible;

      MessageBoxResult = (int)MessageBoxResult_Id.MESSAGE_BOX_NONE;

      Persistent = persistent;
    }

    private void Button1_Click(object sender, RoutedEventArgs e) {

      // Set before raising the event so handlers can read which button was pressed. A handler
      // decides what happens to the box; without one, DialogResult (which needs the box to have
      // been opened with ShowDialog) closes it.
      MessageBoxResult = (int)MessageBoxResult_Id.MESSAGE_BOX_1;
      if (Button1Event != null) Button1Event(sender, e);
      else { DialogResult = true; this.Close(); }

    }

    private void Button2_Click(object sender, RoutedEventArgs e) {

      MessageBoxResult = (int)MessageBoxResult_Id.MESSAGE_BOX_2;
      if (Button2Event != null) Button2Event(sender, e);
      else { DialogResult = true; this.Close(); }

    }

    private void Button3_Click(object sender, RoutedEventArgs e) {

      MessageBoxResult = (int)MessageBoxResult_Id.MESSAGE_BOX_3;
      if(Button3Event != null) Button3Event(sender, e);
      else { DialogResult = true; this.Close(); }

    }

    /// <summary>
    /// Only the icon for the given type is made visible; the others keep whatever visibility they
    /// already had.
    /// </summary>
    void SetType(WND_MESSAGE_TYPE type) {
      Color c = Colors.White;

      switch(type) {
        case WND_MESSAGE_TYPE.WND_MESSAGE_SUCCESS:
          OkImage.Visibility = System.Windows.Visibility.Visible;
          c = Color.FromRgb(0x00, 0xAC, 0x00);
          break;

        case WND_MESSAGE_TYPE.WND_MESSAGE_WARNING:
          WrnImage.Visibility = System.Windows.Visibility.Visible;
          c = Color.FromRgb(0xAC, 0xAC, 0x00);
          break;

        case WND_MESSAGE_TYPE.WND_MESSAGE_ERROR:
          ErrImage.Visibility = System.Windows.Visibility.Visible;
          c = Color.FromRgb(0xAC, 0x00, 0x00);
          break;

        case WND_MESSAGE_TYPE.WND_MESSAGE_SYNCH:
          SynchImage.Visibility = System.Windows.Visibility.Visible;
          c = Color.FromRgb(0x18, 0x7C, 0xC2);
          break;
      }

      // StartPoint is at the top and EndPoint at the bottom, so offset 0 is the top. The header
      // therefore fades from white at the top to the type colour at the bottom, and for
      // WND_MESSAGE_NONE both ends are white.
      LinearGradientBrush brush = new LinearGradientBrush();
      Color start = c;
      Color end = Colors.White;
      double startoffset = 1.0;
      double endoffset = 0.0;
      brush.GradientStops.Add(new GradientStop(start, startoffset));
      brush.GradientStops.Add(new GradientStop(end, endoffset));
      brush.StartPoint = new Point(0.5, 0);
      brush.EndPoint = new Point(0.5, 1);
      rctHeader.Fill = brush;

    }

  }

}
