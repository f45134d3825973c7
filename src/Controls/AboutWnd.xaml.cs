/*
 * Shows an About dialog. Both constructors copy the title, description and version from an
 * ApplicationInfo into bindable properties and make the window its own DataContext. On load,
 * license details read from the KeyCheck are written into the title and text boxes; with no
 * KeyCheck, a fixed DLL VERSION text is shown instead. OK or Escape closes the window, and
 * hyperlinks are opened through Process.Start.
 */
using Ekc;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;

namespace CommonResources.Controls
{
    /// <summary>
    /// Interaction logic for AboutWnd.xaml
    /// </summary>
    public partial class AboutWnd : Window
    {
        /// <summary>
        /// May be null; Window_Loaded checks it to choose between the license details and the DLL
        /// VERSION text.
        /// </summary>
        private readonly KeyCheck _kc;

        public string AppTitle { get; set; }

        public string AppDescription { get; set; }

        public string AppVersion { get; set; }

        public AboutWnd(KeyCheck kc, ApplicationInfo info)
        {
            InitializeComponent();

            _kc = kc;
            AppTitle = info.Title;
            AppDescription = info.Description;
            AppVersion = info.Version.ToString();

            // The properties have no change notification, so setting DataContext after they are
            // filled lets the XAML bindings read the final values.
            DataContext = this;
        }

        public AboutWnd(KeyCheck kc, ApplicationInfo info, ImageSource source)
        {
            InitializeComponent();

            _kc = kc;
            AppTitle = info.Title;
            AppDescription = info.Description;
            AppVersion = info.Version.ToString();
            // Image is the named element in the XAML; only this overload replaces its picture.
            Image.Source = source;

            DataContext = this;
        }

        private void OK_Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                Close();
        }

        private void OnNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(e.Uri.AbsoluteUri);
            // Marking the event handled stops the Hyperlink from attempting its own navigation
            // after the process is started.
            e.Handled = true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (_kc is not null)
            {
                Title += _kc.IsRegistered() ? " - REGISTERED VERSION" : " - UNREGISTERED VERSION";

                // A MaxDay of 999 prints Unlimited; any other value prints DayLeft, e.g. "Left
                // Day(s): 12".
                string left_day = _kc.MaxDay == 999 ? string.Format("Left Day(s): Unlimited ") : string.Format("Left Day(s): {0}" , _kc.DayLeft);
                // Remaining runs are MaxExec minus ExecCount; for example 10000 and 1 give 9999,
                // which prints Unlimited, while 50 and 8 print 42.
                string left_exec = (_kc.MaxExec - _kc.ExecCount) == 9999 ? string.Format("Left Execution(s): Unlimited") : string.Format("Left Execution(s): {0}", _kc.MaxExec - _kc.ExecCount);

                // An SrvIdx of 1 picks the NETWORK text with MaxUser; any other value gives the
                // SINGLE text.
                LicenseType_TextBox.Text = _kc.SrvIdx == 1 ? string.Format("NETWORK / Max User(s):  {0} / {1} / {2}", _kc.MaxUser, left_day, left_exec) : "SINGLE / " + left_day + " / " + left_exec;

                string keyData = _kc.GetKeyData(0, 64);
                // An empty result leaves the name, company and ID boxes unchanged; otherwise they
                // take the 16-character fields at offsets 0, 16 and 32.
                if (keyData.Length != 0)
                {
                    UserName_TextBox.Text = keyData.Substring( 0 , 16);
                    CompanyName_TextBox.Text = keyData.Substring(16 , 16);
                    RegID_TextBox.Text = keyData.Substring(32 , 16);
                }
            }
            else
            {
                Title = "DLL VERSION";
                LicenseType_TextBox.Text = "DLL VERSION";
            }

            // The registration ID row is hidden in both branches, even after RegID_TextBox has
            // been filled.
            RegID_TextBox.Visibility = Visibility.Hidden;
            labelRegID.Visibility = Visibility.Hidden;

        }
    }
}
