/*
 * Builds the main window by loading distributor data and products through FileManager, then
 * turning each product name into a Starters menu item and, where images exist, a picture button. A
 * product button or menu item opens a CalcSelectDialog for that product, and other menu items open
 * the ventilation, help, About and language dialogs. When the distributor has a splash image, a
 * second thread shows the splash while the constructor loads data and reports progress to it. The
 * two threads share Splash and splashCreated, and the constructor waits on that event before
 * writing any status. Form1_Load closes the splash, and SingleInstanceController runs Form1 as the
 * main form of a single-instance application.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using System.Drawing;
using System.Diagnostics;

using WinStartLibrary;

namespace WinStart
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Holds the loaded database; its DistributorData supplies the splash, background, icon and
        /// web link, and is passed to every dialog opened from this form.
        /// </summary>
        private FileManager FileMngr;
        /// <summary>
        /// Set before the splash thread starts and read by ShowSplash on that thread to build the
        /// splash screen.
        /// </summary>
        private Image SplashImage;
        /// <summary>
        /// A new dialog is created, shown modally and disposed on each product click.
        /// </summary>
        private CalcSelectDialog CalcSelectDlg;
        
        /// <summary>
        /// Built from FileMngr.LoadProducts after InitializeComponent; the menu, the buttons and
        /// prodBtn_Click all look products up through it.
        /// </summary>
        private ProductManager ProductMngr;

        private string helpfile;

        /// <summary>
        /// Assigned on the splash thread by ShowSplash and read on the UI thread, so it may only be
        /// read after splashCreated has been signalled.
        /// </summary>
        private SplashScreen Splash;
        /// <summary>
        /// Starts unsignalled; ShowSplash sets it once Splash is assigned, and the constructor
        /// blocks on it.
        /// </summary>
        private ManualResetEvent splashCreated = new ManualResetEvent(false);
        
        public Form1()
        {
            FileMngr = new FileManager();

            // The culture code comes from a stored setting; if building the culture throws, for
            // example on an unknown code, the exception is swallowed and the thread keeps its
            // current UI culture.
            try
            {
                // Get Culture used
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Options.GetSetting(WinStartSetting.CultureCode));
            }
            catch (Exception ex)
            {}

            // FileManager is given the culture before any GetString call below, so the status
            // strings and menu texts come out in that language.
            FileManager.SetUICulture(Thread.CurrentThread.CurrentUICulture);

            // A false result leads to the final else branch, which ends the process.
            if (FileMngr.LoadDatabase())
            {
                // Only a distributor with a splash image takes the splash path; otherwise
                // NonSplashStart does the same set-up without progress updates or delays.
                SplashImage = FileMngr.DistributorData.SplashImage;

                if (SplashImage != null)
                {
                    // The status strings are fetched here, on the thread whose UI culture was just
                    // set, before the splash thread starts.
                    string initString = FileManager.GetString("dlg_initialising");
                    string prodString = FileManager.GetString("dlg_loading_prod_data");
                    string uiString   = FileManager.GetString("dlg_loading_user_intrfc");

                    // Splash screen is run on a separate thread
                    Thread t = new Thread(ShowSplash);
                    // As a background thread it does not keep the process alive once the main form
                    // has closed.
                    t.IsBackground = true;
                    t.Start();
                    // Gives the splash thread time to construct Splash, and waits until it has, so
                    // that every status update below reaches it.
                    Thread.Sleep(500);
                    splashCreated.WaitOne();

                    if (Splash != null)
                    {
                        // Once the UI has been initialised
                        // complete the initial progress bar
                        Splash.ProgressRate = 100;
                        Splash.StatusText = initString + "...";
                       
                    }

                    Thread.Sleep(1000);
                    // Creates the controls that the code below resizes, hides and fills, so it
                    // must run before any of them is touched.
                    InitializeComponent();
                    
					// Prevents second thread error
					CheckForIllegalCrossThreadCalls = false;

					// Unlike the block above, these updates do not test Splash for null; they rely
					// on ShowSplash having assigned it before setting splashCreated.
					Splash.StatusText = prodString + "...";
					Splash.ProgressRate = 60;


                    Thread.Sleep(1500);

                    // Products are wrapped in ProductManager and validated; a failed validation
                    // shows an error and ends the process with exit code 0.
                    ProductMngr = new ProductManager(FileMngr.LoadProducts());

                    if (!ProductMngr.ValidateProductData())
                    {
                        WinStartMessage.ShowError(FileManager.ApplicationName + " will exit as " +
                            "invalid data was found in a product record.");
                        Environment.Exit(0);
                    }

                    Splash.ProgressRate = 80;
                    Splash.StatusText = uiString + "...";

                    // With a distributor background image, the default labels are hidden, the
                    // panel takes the image's size and sits just under the menu strip, and the
                    // link label shows the web address with distributor-given font size, colours
                    // and position.
                    if (FileMngr.DistributorData.BackgroundImage != null)
                    {
                        lblCompany.Hide();
                        lblWinStart.Hide();

                        // Set backgorund image's size
                        Size backgroundSize = new Size(FileMngr.DistributorData.BackgroundImage.Width,
                           FileMngr.DistributorData.BackgroundImage.Height);
                        // Example: an 800x600 image under a 24-pixel menu strip gives an 800x600
                        // panel placed at (0, 24).
                        panelBackground.Size = backgroundSize;
                        
                        // Set backgorund image's location
                        Point backgroundLocation = new Point(0, menuStrip1.Height);
                        panelBackground.Location = backgroundLocation;

                        panelBackground.BackgroundImage = FileMngr.DistributorData.BackgroundImage;

                        // If there is a web site name specified, display
                        if (FileMngr.DistributorData.Web.Length > 0)
                        {
                            // The font size in points comes from distributor data; the font family
                            // is fixed.
                            float fontSize = FileMngr.DistributorData.FontSizeLinkMainForm;
                            linkLabelWeb.Font = new Font("Microsoft Sans Serif", fontSize , FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                            linkLabelWeb.Text = FileMngr.DistributorData.Web;
                            linkLabelWeb.BackColor = FileMngr.DistributorData.FormLinkBackColour;
                            linkLabelWeb.LinkColor = FileMngr.DistributorData.FormLinkTextColour;
                            linkLabelWeb.Location = FileMngr.DistributorData.WebLocationMainForm;
                        }
                        else
                        {
                            linkLabelWeb.Hide();
                        }
                    }
                    else
                    {
                        // center the labels
                        ShowDistributorInfo();
                    }

                    // Both read the same product names, so each product gets a menu item and, if
                    // it has button images, a button.
                    BuildMenuStrip(ProductMngr.GetProductNames());
                    BuildButtons();

                    // Polls the splash progress at 100 ms steps; passes reaches 50 after 49
                    // sleeps, so this waits at most about 4.9 seconds even if the bar never
                    // reaches 100.
                    int passes = 0;

                    while (Splash.ProgressPosition < 100)
                    {
                        passes++;

                        if (passes >= 50)
                            break;

                        Thread.Sleep(100);
                    }

                    Thread.Sleep(1500);
                    // Replaces the texts InitializeComponent applied from resources with strings
                    // from FileManager in the current culture.
                    SetApplicationText();
                   
                }
                else
                {
                    NonSplashStart();
                }

                // Set on both start-up paths, once the controls exist.
                this.Icon = FileMngr.GetDistributorIcon();
            }
            else
            {
                // Exits the process at once: Application.Exit would not stop construction, and the
                // form would be run without its components.
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Does the splash path's start-up without status updates or delays: creates controls,
        /// loads and validates products, sets the distributor name and builds the menu and buttons.
        /// Unlike that path, it puts the background image on the form itself and sizes the form
        /// instead of the panel.
        /// </summary>
        private void NonSplashStart()
        {
            InitializeComponent();

            ProductMngr = new ProductManager(FileMngr.LoadProducts());

            if (!ProductMngr.ValidateProductData())
            {
                WinStartMessage.ShowError(FileManager.ApplicationName + " will exit as " +
                    "invalid data was found in a product record.");
                Environment.Exit(0);
            }
            
            this.lblCompany.Text = FileMngr.DistributorData.DistributorName;
            
            // The window is 600x530 without a background image and is enlarged to 800x632 when one
            // is present.
            this.Size = new Size(600, 530);

            if (FileMngr.DistributorData.BackgroundImage != null)
            {
                lblCompany.Hide();
                lblWinStart.Hide();

                this.Size = new Size(800, 632);
                this.BackgroundImage = FileMngr.DistributorData.BackgroundImage;
            }
            else
            {
                // Otherwise just center the labels
                ShowDistributorInfo(); 
            }
            
            BuildMenuStrip(ProductMngr.GetProductNames());
            BuildButtons();

            this.TopMost = false;
        }
    
        /// <summary>
        /// The two ventilation handlers differ only in the flag given to CalculateVent.ShowDialog:
        /// false here, true in the handler wired to the imperial menu item.
        /// </summary>
        private void calcEnclosureVentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CalculateVent ventCalc = new CalculateVent();
            ventCalc.ShowDialog(false, FileMngr.DistributorData);
        }

        private void calcEnclosureVentImperialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CalculateVent ventCalc = new CalculateVent();
            ventCalc.ShowDialog(true, FileMngr.DistributorData);
        }

        /// <summary>
        /// Searches a "help" folder beside the executable for a file whose name contains the full
        /// culture name such as "de-DE", then the two-letter name such as "de", then falls back to
        /// winstart-en.chm; if nothing is found, no help is shown.
        /// </summary>
        private void helpTopicsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string chmFilePath = null, exePath;

            // Get the running location of the executable
            exePath = Assembly.GetExecutingAssembly().Location;
            // The executable's file name is removed, whatever it is called.
            int len = exePath.LastIndexOf(Path.GetFileName(exePath));
            // Example: "C:\App\WinStart.exe" gives LastIndexOf 7 for "WinStart.exe", so Remove
            // leaves "C:\App\" and the folder becomes "C:\App\help".
            exePath = exePath.Remove(len);

            // Add the help file path and name to it
            exePath = exePath + "help";

            // Does a CHM exist for this product and the current culture?
            if (Directory.Exists(exePath))
            {
                CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
                string[] files = Directory.GetFiles(exePath);
                
                // The loop keeps overwriting chmFilePath, so when several files match, the last
                // one in GetFiles order is used.
                foreach (string f in files)
                {
                    // Does file contain selected culture name?
                    if (Path.GetFileName(f).Contains(culture.Name))
                        chmFilePath = f;
                }

                // If not, try a two letter iso name (eg 'en' for english)
                if (chmFilePath == null)
                {
                    // Example: culture "fr-CA" with only a file named for "fr" fails the first
                    // search and matches here on "fr".
                    foreach (string f in files)
                    {
                        if (Path.GetFileName(f).Contains(culture.TwoLetterISOLanguageName))
                            chmFilePath = f;
                    }
                }
            }

            // If file not found, default to English version
            if ((chmFilePath == null) && (File.Exists(exePath + @"\winstart-en.chm")))
            {
                chmFilePath = exePath + @"\winstart-en.chm";
            }

            // Display if found...
            if (chmFilePath != null)
                Help.ShowHelp(this, chmFilePath);
            
        }

        /// <summary>
        /// A distributor with a splash image gets the transparent About dialog, kept on top;
        /// otherwise the older AboutDialog, given the web address only when one is set. Each dialog
        /// is disposed once it closes.
        /// </summary>
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutDialog about = null;
            TransparentAboutDialog tAbout = null;
            DistributorRecord dRec = FileMngr.DistributorData;

            if (dRec.SplashImage != null)
            {
                tAbout = new TransparentAboutDialog(dRec);
                tAbout.TopMost = true;
                tAbout.ShowDialog();
                tAbout.Dispose();
            }
            else
            {
                // Use old About Form
                if (dRec.Web.Length > 0)
                {
                    about = new AboutDialog(dRec.DistributorName, dRec.Web);
                }
                else
                {
                    about = new AboutDialog(dRec.DistributorName);
                }

                about.ShowDialog();
                about.Dispose();
            }
        }

        /// <summary>
        /// Product names carry a bracketed type id: the menu text is the part before the first "[",
        /// trimmed and followed by "...", while the full name is kept as the item's Name for
        /// prodBtn_Click. Example: "Soft Starter [3]" shows as "Soft Starter...". A name with no
        /// "[" gives IndexOf -1, and Remove(-1) throws ArgumentOutOfRangeException.
        /// </summary>
        private void BuildMenuStrip(string[] ProductNames)
        {
            string strMenuName;
            ToolStripMenuItem mnuItem;

            strMenuName = null;

            // Ensure the image margin is set to false for the main form's menu
            this.startersToolStripMenuItem.DropDownOpening += new EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // The File menu already gets this handler from InitializeComponent, so all four
            // top-level drop-downs share it.
            this.ventilationToolStripMenuItem.DropDownOpening += new EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            this.helpToolStripMenuItem.DropDownOpening += new EventHandler(this.fileToolStripMenuItem_DropDownOpening);

            // Build the Starters menu from the product list

            foreach (string prod in ProductNames)
            {
                // Create the menu item based on the product name
                // Remove added type id from product name [%]
                int endIndex = prod.IndexOf("[");
                strMenuName = prod.Remove(endIndex);
                strMenuName = strMenuName.Trim();
                strMenuName = strMenuName + "...";

                mnuItem = new ToolStripMenuItem(strMenuName);

                // Assign a reference to the product name in as the control's name
                mnuItem.Name = prod;

                // Add the EventHandler
                mnuItem.Click += new EventHandler(prodBtn_Click);

                // Add this to the menu's drop down
                startersToolStripMenuItem.DropDownItems.Add(mnuItem);
            }
        }
       
        /// <summary>
        /// The sender must be a ToolStripMenuItem whose DropDown is a ToolStripDropDownMenu, or a
        /// cast throws InvalidCastException.
        /// </summary>
        private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            ((ToolStripDropDownMenu)((ToolStripMenuItem)sender).DropDown).ShowImageMargin = false;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the main form ends the application run started by SingleInstanceController.
            this.Close();
        }

        /// <summary>
        /// Centres both labels horizontally on the form's outer width and leaves their vertical
        /// positions as they are. Example: a 600-pixel form and a 200-pixel label give X = 300 -
        /// 100 = 200.
        /// </summary>
        private void ShowDistributorInfo()
        {
            int windowWidth = this.Width;
            int labelWidth = lblWinStart.Width;
            Point pt = lblWinStart.Location;
            pt.X = (windowWidth / 2) - (labelWidth / 2) ;
            lblWinStart.Location = pt;

            labelWidth = lblCompany.Width;
            pt = lblCompany.Location;
            pt.X = (windowWidth / 2) - (labelWidth / 2);
            lblCompany.Location = pt;
        }

        private void linkLabelWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string s = linkLabelWeb.Text;
            
            if (!s.StartsWith("http://") && !s.StartsWith("https://"))
            {
                s = "http://" + s;
            }

            if (s.StartsWith("http://") || s.StartsWith("https://"))
            {
                Process.Start(s);
            }
        }

        private void linkLabelEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            

        }
        
        /// <summary>
        /// Gives each product with images a 220x66 PictureButton, placed at the product's own
        /// ButtonPos when ManualBtnPos is set, otherwise alternately at X 180 and X 427, moving
        /// down 80 pixels after each right-hand button. Example: three auto-placed products land at
        /// (180,160), (427,160) and (180,240). Manually placed products do not advance the columns,
        /// and products without ProductImages or a default image get no button on the panel.
        /// </summary>
        private void BuildButtons()
        {
            PictureButton prodBtn = null;
            ProductRecord prodRecord = null;
            int btn1Y = 160;
            int btn1X = 180;
            int btn2X = 427;
            bool leftColumn = true;

            // Get the product names
            string[] strProductList = ProductMngr.GetProductNames();

            // Create a button for each type
            foreach (string prod in strProductList)
            {
                prodRecord = ProductMngr.GetProduct(prod);
                prodBtn = new PictureButton();

                prodBtn.ForeColor = Color.Transparent;
                prodBtn.BackColor = Color.Transparent;

                if (prodRecord.ProductImages != null)
                {
                    if (prodRecord.ProductImages.ManualBtnPos)
                    {
                        // The images include a specific position
                        prodBtn.Bounds = new Rectangle(prodRecord.ProductImages.ButtonPos.X, 
                            prodRecord.ProductImages.ButtonPos.Y, 220, 66);
                    }
                    else
                    {
                        // Determine the button's position for each type 
                        if (leftColumn)
                        {
                            btn1X = 180;
                            leftColumn = false;

                            prodBtn.Bounds = new System.Drawing.Rectangle(btn1X, btn1Y, 220, 66);
                        }
                        else
                        {
                            btn2X = 427;
                            leftColumn = true;

                            prodBtn.Bounds = new System.Drawing.Rectangle(btn2X, btn1Y, 220, 66);

                            // Increment button's Y axis
                            btn1Y += 80;
                        }
                    }

                    if (prodRecord.ProductImages.DefaultButtonImage != null)
                    {
                        prodBtn.BackgroundImage = prodRecord.ProductImages.DefaultButtonImage;

                        // Missing images fall back in turn: mouse-over uses the default image, and
                        // pressed uses mouse-over, else default.
                        if (prodRecord.ProductImages.MouseOverButtonImage != null)
                        {
                            prodBtn.MouseOverImage = prodRecord.ProductImages.MouseOverButtonImage;
                        }
                        else
                        {
                            prodBtn.MouseOverImage = prodRecord.ProductImages.DefaultButtonImage;
                        }

                        if (prodRecord.ProductImages.PressedButtonImage != null)
                        {
                            prodBtn.PressedImage = prodRecord.ProductImages.PressedButtonImage;
                        }
                        else
                        {
                            if (prodRecord.ProductImages.MouseOverButtonImage != null)
                            {
                                prodBtn.PressedImage = prodRecord.ProductImages.MouseOverButtonImage;
                            }
                            else
                            {
                                prodBtn.PressedImage = prodRecord.ProductImages.DefaultButtonImage;
                            }

                        }
                        
                        // Assign a reference to the product name in as the control's name
                        prodBtn.Name = prod;

                        // Add the event handling
                        prodBtn.Click += new EventHandler(prodBtn_Click);

                        // All add the button to the form
                        prodBtn.Parent = panelBackground;
                    }
                }
            }
        }

        /// <summary>
        /// Serves both picture buttons and Starters menu items: the product name is read from the
        /// sender's Name, first as a PictureButton and, when that cast throws, as a ToolStripItem.
        /// The name is looked up in ProductManager and the record shown in a new modal
        /// CalcSelectDialog.
        /// </summary>
        private void prodBtn_Click(object sender, EventArgs e)
        {
            string strProduct = null;
            ProductRecord prodRecord = null;
            ToolStripItem mnuItem = null;
            PictureButton prodBtn = null;
            
            try
            {
                prodBtn = (PictureButton)sender;
                strProduct = prodBtn.Name;
            }
            catch(Exception ex)
            {}

            // A failed PictureButton cast leaves strProduct null, which is how a menu-item sender
            // is told apart.
            if (strProduct == null)
            {
                try
                {
                    mnuItem = (ToolStripItem)sender;
                    strProduct = mnuItem.Name;
                    
                }
                catch(Exception ex)
                {
                    MessageBox.Show("Invalid product click sender!");
                }
            }

            prodRecord = ProductMngr.GetProduct(strProduct);

            CalcSelectDlg = new CalcSelectDialog(prodRecord, FileMngr.DistributorData);
            CalcSelectDlg.ShowDialog();
            CalcSelectDlg.Dispose();
        }

        /// <summary>
        /// Runs on the splash thread: it builds the splash, signals the waiting constructor, then
        /// blocks in ShowDialog, which runs this thread's message loop until the splash is closed.
        /// </summary>
        private void ShowSplash()
        {
            Splash = new SplashScreen(SplashImage);
            splashCreated.Set();
            Splash.ShowDialog();
        }

        /// <summary>
        /// Runs after the constructor has finished, so the splash is closed only once all loading
        /// and layout are done.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            this.BringToFront();
           
            if (Splash != null)
            {
                Splash.CloseSplash();
            }

            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Only an OK result refreshes the texts; SetApplicationText rereads each of them through
        /// FileManager.GetString, so they follow whatever culture it holds at that point.
        /// </summary>
        private void languageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OptionsDialog langDlg = new OptionsDialog(FileMngr.GetLanguageCultureList());
            if (langDlg.ShowDialog() == DialogResult.OK)
            {
                // The language has changed so update the text in the main form
                SetApplicationText();
            }
            langDlg.Dispose();
        }

        // Init the application window text
        private void SetApplicationText()
        {
            this.Text = FileManager.ApplicationName;
            fileToolStripMenuItem.Text = FileManager.GetString("menu_file");
            languageToolStripMenuItem.Text = FileManager.GetString("dlg_options");
            exitToolStripMenuItem.Text = FileManager.GetString("menu_exit");
            startersToolStripMenuItem.Text = FileManager.GetString("menu_starters");
            ventilationToolStripMenuItem.Text = FileManager.GetString("menu_ventilation");
            calculateEnclosureVentilationMToolStripMenuItem.Text = FileManager.GetString("menu_vent_metric");
            calculateEnclosureVentilationImperialToolStripMenuItem.Text = FileManager.GetString("menu_vent_imperial");
            helpToolStripMenuItem.Text = FileManager.GetString("menu_help");
            helpTopicsToolStripMenuItem.Text = FileManager.GetString("dlg_help_topics");
            aboutToolStripMenuItem.Text = FileManager.GetString("dlg_about");
        }

        private void startersToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }



        private void panelBackground_Paint(object sender, PaintEventArgs e)
        {

        }
    }

    /// <summary>
    /// Uses the Visual Basic application framework so that only one instance runs; a later launch
    /// is routed to this instance's StartupNextInstance event instead of opening another window.
    /// OnCreateMainForm constructs Form1, so all of its start-up, splash included, happens inside
    /// Run.
    /// </summary>
    public class SingleInstanceController : WindowsFormsApplicationBase
    {
        public SingleInstanceController()
        {
            IsSingleInstance = true;
            StartupNextInstance += this_StartupNextInstance;
        }
        /// <summary>
        /// The running instance takes no action on a second launch.
        /// </summary>
        public void this_StartupNextInstance(object sender, StartupNextInstanceEventArgs e)
        {
        }
        protected override void OnCreateMainForm()
        {
            
            MainForm = new Form1();
        }
       
    }
}
