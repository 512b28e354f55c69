/*
 * A WPF window that picks a project and then a table from the HTML directory listings on a
 * download server, and installs that table's config.json and styles.json into the local Pritetro
 * data folder. The project list loads when the window opens, and choosing a project fills the
 * table list from that project's listing. The install button downloads both files to the local
 * config folder. It then shows a message and closes the window.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

using System.Net.Http;
using System.Text.RegularExpressions;

using System.IO;
using KTSelector.Properties;
using System.Net;

namespace Installer
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }

    public partial class MainWindow : Window
    {
        const string cProdUrl = "http://downloads.example/AppPritetro/Prod/";
        const string cConfigFilename = "config.json";
        const string cStylesFilename = "styles.json";
        const string cLocalPath = @"Pritetro_Data/StreamingAssets/config/";

        /// <summary>
        /// One static HttpClient is shared by every listing request the window makes.
        /// </summary>
        private static HttpClient client = new HttpClient();

        /// <summary>
        /// Captures the link text between `/"&gt;` and `/&lt;/a&gt;`, so only directory-style
        /// entries match; `&lt;a href="Demo/"&gt;Demo/&lt;/a&gt;` yields "Demo".
        /// </summary>
        private string regex = "/\\\">(.+?)/</a>";
        /// <summary>
        /// Entries removed from every listing. List.Remove drops only the first occurrence of each
        /// name.
        /// </summary>
        private string[] toRemove = { "..", "landmarks", "landmarks_textures", "Editor", "assetBundles" };

        public MainWindow()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(MainWindow_Loaded);
           
            // Pritetro.exe is looked up in the current working directory, the same base the
            // install step writes under.
            if (!File.Exists(Path.Combine(Directory.GetCurrentDirectory(), "Pritetro.exe"))) {
                System.Windows.MessageBox.Show("Cette application doit être lancée à côté d'une application Pritetro : le fichier Pritetro.exe n'a pas été trouvé !", "Erreur", MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
            }
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e) {
            this.Projects.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(Projects_SelectionChanged);
            this.Projects.ItemsSource = GetListFromUrl(cProdUrl);
        }

        private void Projects_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            string aSelectedProject = (string)this.Projects.SelectedItem;
            // For project "Demo", the table listing is read from cProdUrl + "Demo/".
            string aNewUrl = cProdUrl + aSelectedProject + "/";
            this.Tables.ItemsSource = GetListFromUrl(aNewUrl);

            this.TableBlock.Visibility = Visibility.Visible;
        }


        private void InstallClick(object sender, RoutedEventArgs e) {
            string aSelectedProject = (string)this.Projects.SelectedItem;
            string aSelectedTable = (string)this.Tables.SelectedItem;

            string aSelectionUrl = cProdUrl + aSelectedProject + "/" + aSelectedTable + "/";
            // The URL already ends in '/', which Path.Combine treats as a separator, so the file
            // name is appended directly.
            string aConfigUrl = Path.Combine(aSelectionUrl, cConfigFilename);
            string aStylesUrl = Path.Combine(aSelectionUrl, cStylesFilename);

            var aLocalPath = Path.Combine(Directory.GetCurrentDirectory(), cLocalPath);
            // terrainData.txt is moved into the config folder only when that folder is first
            // created. Any failure of the move, such as a missing file, is ignored.
            if (!Directory.Exists(aLocalPath)) {
                Directory.CreateDirectory(aLocalPath);

                try {
                    string aCurrentTxtFile = Path.Combine(Directory.GetCurrentDirectory(), "Pritetro_Data/StreamingAssets/terrainData.txt");
                    string aTargetFileToMove = Path.Combine(aLocalPath, "terrainData.txt");
                    File.Move(aCurrentTxtFile, aTargetFileToMove);
                }
                catch {}
            }

            string aConfigLocalFile = Path.Combine(aLocalPath, cConfigFilename);
            string aStylesLocalfile = Path.Combine(aLocalPath, cStylesFilename);

            using (WebClient webClient = new WebClient()) {
                // DownloadFile overwrites any existing local config.json or styles.json.
                webClient.DownloadFile(aConfigUrl, aConfigLocalFile);
                webClient.DownloadFile(aStylesUrl, aStylesLocalfile);
            }

            System.Windows.MessageBox.Show("Projet Exemple configuré, n'oubliez pas de faire le lien avec le terrain !", "Champion !", MessageBoxButton.OK, MessageBoxImage.Information);
            this.Close();
        }

        public List<string> GetListFromUrl(string url) {
            // Blocks until the page text arrives, and a failed request throws here.
            var stringResult = client.GetStringAsync(url).Result;

            var lstProject = Regex.Matches(stringResult, regex, RegexOptions.Singleline);
            var finalProject = GetLinkNames(lstProject.Cast<Match>());

            foreach (string oWord in toRemove) finalProject.Remove(oWord);
            return finalProject;
        }

        /// <summary>
        /// Group 1 is the captured link name without its trailing slash.
        /// </summary>
        private List<string> GetLinkNames(IEnumerable<Match> matches) => matches.Select(r => r.Groups[1].Value).ToList();
    }
}
