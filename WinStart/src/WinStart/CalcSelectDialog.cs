/*
 * Runs a modal WinForms dialog for one product's starter models, with two calculation tabs. One
 * tab finds the highest motor full-load current that a chosen starter allows. The other finds a
 * model for a given motor current and reports its power loss. Each tab has its own text boxes for
 * the same application inputs, and Leave, Validated and tab-change handlers copy values across so
 * the tabs stay in step. Validating handlers range-check each entry, restore the last accepted
 * text when it fails, and rerun CalculateMaxFLCResults (through MaxFlcCalculator) or FindModel
 * (through ModelFinder). The constructor fills every box before it selects the first starter,
 * because that selection already starts a calculation; for one distributor code, an external
 * wizard can also supply the motor current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinStartLibrary;
using StarterCalculations;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace WinStart
{
    /// <summary>
    /// This dialog displays the information need to calculate the maximum FLC.
    /// It is a modal dialog that assumes the information is set before it is
    /// displayed. Validation of the requested information has to occur on entry.
    /// 
    /// Start Frequency and Start Time have both a value and some constraints
    /// attached. Once these fields are edited, the model search is performed. 
    /// Without the edit field loss, there would be performance issues as the
    /// the values were set.
    /// </summary>
    /// <remarks>
    /// Note: This dialog is modal; it takes input for the data currently
    /// selected in the calculator application.
    /// 
    /// Note: There is no reason in include a restore defaults button because
    /// this dialog is invoked anew at each use.
    /// </remarks>
    public class CalcSelectDialog : Form
    {
        #region fields
        /// <summary>
        /// Records which key started the last validation: Return, or any other key stored as Tab.
        /// After a rejected entry, the Validating handlers step focus back one control only when
        /// the value is Tab.
        /// </summary>
        private Keys validateKey;

        /// <summary>
        /// One calculator serves the max FLC tab and both power-at-set-FLC routines. Every caller
        /// sets its properties again right before calling calc_max_flc_lv2012, then reads the power
        /// result from it.
        /// </summary>
        private MaxFlcCalculator flcCalculator;
        /// <summary>
        /// Created once, after the first successful wizard launch, and disposed when the form
        /// closes.
        /// </summary>
        private FileSystemWatcher watcher;
        /// <summary>
        /// Last accepted text of each max FLC tab box. A failed Validating check writes it back
        /// into the box, so the box never keeps a rejected value.
        /// </summary>
        private string lastAltitude;
        private string lastAmbientTemp;
        private string lastDC;
        private string lastStartCrrnt;
        private string lastStartTime;
        private string lastStartsPerHr;
        private string lastStopTime;
        private ProductRecord product;
        /// <summary>
        /// Last accepted text of each select model tab box. It is restored the same way after a
        /// failed check, and it is compared with the new text so that most handlers rerun FindModel
        /// only when the entry actually changed.
        /// </summary>
        private string lastModelFLC;
        private string lastModelAltitude;
        private string lastModelAmbientTemp;
        private string lastModelDC;
        private string lastModelStartCrrnt;
        private string lastModelStartTime;
        private string lastModelStartsPerHr;
        private string lastModelStopTime;
        /// <summary>
        /// Bypass state given to the calculator. CalculateMaxFLCResults writes it from the max FLC
        /// tab, and both power-at-set-FLC routines write it from the select model tab, so it holds
        /// whichever ran last. GetMaxFLCCopyPrintText reports it.
        /// </summary>
        private bool maxFLCStarterBypassed;
        /// <summary>
        /// Set around programmatic changes to chkBxModelBypassed, so that its CheckedChanged
        /// handler neither records a user choice nor starts another FindModel.
        /// </summary>
        private bool ignoreModelBypassEvent;
        /// <summary>
        /// Stays false until the end of the Shown handler. Both application preset routines do
        /// nothing while it is false.
        /// </summary>
        private bool dialogDisplayed;
        /// <summary>
        /// Application records in the same order as the entries of both application combo boxes, so
        /// either box's SelectedIndex indexes this list directly.
        /// </summary>
        private List<ApplicationRecord> applications;

        /// <summary>
        /// True when at least one model lacks an internal bypass. InitModelTab sets it, and
        /// CheckModelResult reads it before re-enabling the select model bypass box.
        /// </summary>
        private bool bypassedModelAvailable;
        private double powerResult;
        /// <summary>
        /// The bypass choice the user last made on the select model tab. FindModel runs its second
        /// search with it.
        /// </summary>
        private bool userBypassFlagChecked;
        /// <summary>
        /// Static, so every instance of the dialog shares it. The constructor resets it, and the
        /// select model report names the application only when one has been applied.
        /// </summary>
        private static String selectModelApplicationName;

        /// <summary>
        /// Product name without its bracketed part. The tab Enter handlers build the window title
        /// from it.
        /// </summary>
        private String ProductName;
        private DistributorRecord distributor;
        private ModelFinder modelFinder;
        /// <summary>
        /// Static like selectModelApplicationName, and reset in the constructor. The max FLC report
        /// uses it.
        /// </summary>
        static private String maxFLCApplicationName;
        private int preIndexApplication; //keeps the index of the previously selected application before change
        /// <summary>
        /// Set true at the start of the matching select model Validating handler and false when
        /// that handler rejects the entry. SetModelApplicationValues reads it right after forcing
        /// validation, to decide whether to revert the application choice.
        /// </summary>
        private Boolean checkModelStartTimeApplication;
        private Boolean checkModelStartCrrntApplication;
        private Boolean checkModelStopTimeApplication;
        private int preIndexApplication_maxflc; //keeps the index of the previously selected application before change
        /// <summary>
        /// Same pass/fail protocol for the max FLC tab boxes. SetMaxFLCApplicationValues reads
        /// these flags.
        /// </summary>
        private Boolean checkModelStartTimeApplication_maxflc;
        private Boolean checkModelStartCrrntApplication_maxflc;
        private Boolean checkModelStopTimeApplication_maxflc;
        /// <summary>
        /// False when the product lists no voltage ranges. The voltage rows are then hidden, and
        /// both range-text getters return null so the reports leave out the voltage line.
        /// </summary>
        private Boolean voltageRangeSupported;
        #endregion fields

        #region controls
        private System.Windows.Forms.CheckBox chkBxStopType;
        private System.Windows.Forms.CheckBox chkBxModelStopType;
        private System.Windows.Forms.ComboBox cmbSelectModelName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPowerDissipatedSetFLC;
        private System.Windows.Forms.Button btnCalculatePDSetFLC;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.ComboBox comboBoxApplications;
        private System.Windows.Forms.Label lblSelectApplication;
        private System.Windows.Forms.PictureBox pictureBoxProductImage;
        private System.Windows.Forms.Label lblSelectAppMaxFLC;
        private System.Windows.Forms.ComboBox comboBoxMaxFLCApplications;
        private System.Windows.Forms.Label lblVoltage;
        private System.Windows.Forms.ComboBox comboBoxVoltages;
        private System.Windows.Forms.Label lblVoltageSelectModel;
        private System.Windows.Forms.ComboBox comboBoxVoltagesSelectModel;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TabControl tabCntrlStarter;
        private System.Windows.Forms.TabPage tabAbout;
        private System.Windows.Forms.TabPage tabCalcMaxFLC;
        private System.Windows.Forms.TabPage tabSelectModel;
        private System.Windows.Forms.GroupBox grpBxResults;
        private System.Windows.Forms.GroupBox grpBxAppParams;
        private System.Windows.Forms.GroupBox grpBxModel;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Label lblStopTime;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Label lblStartsPerHr;
        private System.Windows.Forms.ComboBox cmbBxStarterModel;
        private System.Windows.Forms.TextBox txtBxStartsPerHr;
        private System.Windows.Forms.Label lblAmbTemp;
        private System.Windows.Forms.TextBox txtBxAltitude;
        private System.Windows.Forms.TextBox txtBxStartCurrent;
        private System.Windows.Forms.Label lblAltitude;
        private System.Windows.Forms.Label lblStartCurrent;
        private System.Windows.Forms.TextBox txtBxAmbTemp;
        private System.Windows.Forms.TextBox txtBxStopTime;
        private System.Windows.Forms.TextBox txtBxStartTime;
        private System.Windows.Forms.Label lblInsideDelta;
        private System.Windows.Forms.Label lblInline;
        private System.Windows.Forms.Label lblIEC947;
        private System.Windows.Forms.Label lblInlineFLCResult;
        private System.Windows.Forms.Label lblIEC947Result;
        private System.Windows.Forms.Label lblInsideDeltaFLC;
        private System.Windows.Forms.CheckBox chkBxInsideDelta;
        private System.Windows.Forms.CheckBox chkBxBypassed;
        private System.Windows.Forms.Label lblPowerResult;
        private System.Windows.Forms.Label lblPower;
        private System.Windows.Forms.Label lblM;
        private System.Windows.Forms.Label lblPerc;
        private System.Windows.Forms.Label lblDegC;
        private System.Windows.Forms.Label lblSec2;
        private System.Windows.Forms.Label lblSec;
        private System.Windows.Forms.Label lblWatts;
        private System.Windows.Forms.Label lblAmps2;
        private System.Windows.Forms.Label lblAmps;
        private System.Windows.Forms.GroupBox grpBxParameters;
        private System.Windows.Forms.GroupBox grpBxModelResult;
        private System.Windows.Forms.TextBox txtBxModelStartsPerHr;
        private System.Windows.Forms.Label lblAmps3;
        private System.Windows.Forms.TextBox txtBxModelFLC;
        private System.Windows.Forms.Label lblMotorFLC;
        private System.Windows.Forms.TextBox txtBxModelAmbientTemp;
        private System.Windows.Forms.Label lblModelStopTime;
        private System.Windows.Forms.TextBox txtBxModelStopTime;
        private System.Windows.Forms.Label lblModelStartTime;
        private System.Windows.Forms.TextBox txtBxModelStartTime;
        private System.Windows.Forms.Label lblModelStartsPerHr;
        private System.Windows.Forms.Label lblModelAltitude;
        private System.Windows.Forms.TextBox txtBxModelAltitude;
        private System.Windows.Forms.Label lblModelStartCrrnt;
        private System.Windows.Forms.TextBox txtBxModelStartCrrnt;
        private System.Windows.Forms.Label lblAmbientTemp;
        private System.Windows.Forms.Label lblModelType;
        private System.Windows.Forms.Label lblModelMeters;
        private System.Windows.Forms.Label lblModelPerc;
        private System.Windows.Forms.Label lblModelDegC;
        private System.Windows.Forms.Label lblModelSeconds2;
        private System.Windows.Forms.Label lblModelSeconds;
        private System.Windows.Forms.Label lblModelResult;
        private System.Windows.Forms.Label lblMotor;
        private System.Windows.Forms.CheckBox chkBxModelInsideDelta;
        private System.Windows.Forms.CheckBox chkBxModelBypassed;
        /// <summary>
        /// Owns the tooltip component. DisposeComponents releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.ToolTip toolTipButtons;
        #endregion controls

        #region constructs/destructs
        /// <summary>
        /// This constructor creates a dialog.
        /// </summary>
        /// <param name="selectedProduct">The product for which this dialog is called</param>
        public CalcSelectDialog(ProductRecord selectedProduct, DistributorRecord activeDistributor)
        {
            // Initialize the form.
            this.InitializeComponent();
            // The calculator lives as long as the dialog. Its inputs are set again before every
            // calculation, so values left from an earlier call do not matter.
            flcCalculator = new MaxFlcCalculator();
            // ModelFinder is built over the product passed in. FindModel reloads its inputs from
            // the select model boxes before each search.
            modelFinder = new ModelFinder(selectedProduct);

            // Do not honor the user setting or enabling changes to the checked state
            // UNTIL THIS DIALOG IS SHOWN.
            dialogDisplayed = false;

            // Initialize members
            this.product = selectedProduct;
            // The distributor's code later decides whether the extra motor layout is added and
            // whether the select model report gets a motor line.
            this.distributor = activeDistributor;
            // The two static names are reset because an earlier instance of this dialog may have
            // set them.
            selectModelApplicationName = null;
            maxFLCApplicationName = null;
            this.powerResult = 0.0;

            //initialize dropdown menu in max FLC tab
            // Both model combo boxes get the same names in the same order as ModelList, which the
            // index lookups rely on.
            WinStartLibrary.ModelRecord[] modelList = product.ModelList;
            for (int i = 0; i < modelList.Length; i++)
            {
                WinStartLibrary.ModelRecord aModel = modelList[i];
                cmbBxStarterModel.Items.Add(aModel.ModelName);
                cmbSelectModelName.Items.Add(aModel.ModelName);
            }

            //populate applications data if applications exists
            if (selectedProduct.Applications != null && selectedProduct.ApplicationCultures != null)
            {
                //The App Name translations should be stored same as the culture
                CultureInfo ci = Thread.CurrentThread.CurrentUICulture;
                // First pass looks for an exact culture name match, for example UI culture "fr-CA"
                // against a list entry "fr-CA". The loop has no break, so if the list has
                // duplicates the last match wins.
                CultureInfo foundCi = null;
                foreach (CultureInfo cultureFromList in selectedProduct.ApplicationCultures)
                {
                    if (cultureFromList.Name == ci.Name)
                    {
                        foundCi = cultureFromList;
                    }
                }
                // Second pass, run only when no exact match was found: it matches the two-letter
                // language alone, so "fr-CA" can fall back to an "fr-FR" entry.
                if (foundCi == null)
                {
                    foreach (CultureInfo cultureFromList in selectedProduct.ApplicationCultures)
                    {
                        if (cultureFromList.TwoLetterISOLanguageName == ci.TwoLetterISOLanguageName)
                        {
                            foundCi = cultureFromList;
                        }
                    }
                }
                // With no match at all, position 0 of every NameTranslations array is used.
                int namePosition = 0;
                if (foundCi != null)
                {
                    namePosition = selectedProduct.ApplicationCultures.IndexOf(foundCi);
                }

                // Entry 0 stays out of the sort and is put back on top. For example, names [U,
                // Pump, Fan] become [U, Fan, Pump].
                List<String> applicationsNames = new List<string>();
                //start from 1 to skip "User Defined* entry
                for (int i = 1; i < product.Applications.Count; i++)
                {
                    applicationsNames.Add(product.Applications[i].NameTranslations[namePosition]);
                }
                applicationsNames.Sort(); // Sort list alphabetically
                applicationsNames.Insert(0, product.Applications[0].NameTranslations[namePosition]); // add User defined entry to the top.
                //sort the base on the sorted list
                applications = new List<ApplicationRecord>();
                // Each sorted name is matched back to its record to rebuild the records in display
                // order. A record is added once for each sorted name it matches, so this list
                // lines up with the combo items index for index only while the translated names
                // are distinct.
                foreach (String appName in applicationsNames)
                {
                    foreach (ApplicationRecord applicationRecord in selectedProduct.Applications)
                    {
                        if (applicationRecord.NameTranslations[namePosition] == appName)
                        {
                            applications.Add(applicationRecord);
                        }
                    }
                }

                foreach (String appName in applicationsNames)
                {
                    comboBoxApplications.Items.Add(appName);
                    comboBoxMaxFLCApplications.Items.Add(appName);
                }

                // Neither application box has a selection yet. The Shown handler selects entry 0
                // later.
                comboBoxApplications.SelectedIndex = -1;
                comboBoxMaxFLCApplications.SelectedIndex = -1;
            }
            else //no applications found
            {
                // Without application data, the selector and its label are hidden on both tabs.
                // Every control in the two parameter groups then moves up 20 pixels into the freed
                // row.
                lblSelectApplication.Hide();
                comboBoxApplications.Hide();
                lblSelectAppMaxFLC.Hide();
                comboBoxMaxFLCApplications.Hide();
                foreach (Control control in grpBxParameters.Controls)
                {
                    //shift the controls up
                    control.Location = new Point(control.Location.X,
                                        control.Location.Y - 20);
                }
                foreach (Control control in grpBxAppParams.Controls)
                {
                    //shift the controls up
                    control.Location = new Point(control.Location.X,
                                        control.Location.Y - 20);
                }
            }

            //populate the list of voltage ranges
            //Note: Since we are using a list of VoltageRange objects, there
            //is no way to easily see if any entry were successfully parsed out of
            //the file therefore using a boolean value to signify if the drop down
            //list was setup or not.
            voltageRangeSupported = true;
            if (selectedProduct.ProductVoltages != null)
            {
                if (selectedProduct.ProductVoltages.Count > 0)
                {
                    foreach (WinStartLibrary.ProductVoltageRange voltageRange in selectedProduct.ProductVoltages)
                    {
                        int vmax = voltageRange.VoltageMax;
                        int vmin = voltageRange.VoltageMin;
                        // Each range becomes text of the form VoltageMin, the translated "dlg_to"
                        // word, VoltageMax and "Vac". Both tabs get the same list, so one index
                        // means the same range on both.
                        String voltString = vmin.ToString() + " " + FileManager.GetString("dlg_to") + " " + vmax.ToString() + " Vac";
                        comboBoxVoltages.Items.Add(voltString);
                        comboBoxVoltagesSelectModel.Items.Add(voltString);
                    }
                    // Selecting index 0 raises each box's SelectedIndexChanged handler, which
                    // copies the index onto the other box.
                    comboBoxVoltages.SelectedIndex = 0;
                    comboBoxVoltagesSelectModel.SelectedIndex = 0;
                }
                else
                {
                    voltageRangeSupported = false;
                }
            }
            else
            {
                voltageRangeSupported = false;
            }

            if (!voltageRangeSupported)
            {
                // With no ranges, the voltage rows are hidden. The model row then moves down 16
                // pixels and the select model application row 34 pixels, so they sit where the
                // hidden rows were.
                comboBoxVoltages.Hide();
                lblVoltage.Hide();
                //shift the combobox down
                cmbBxStarterModel.Location = new Point(cmbBxStarterModel.Location.X,
                                 cmbBxStarterModel.Location.Y + 16);
                //shift the label down
                lblModel.Location = new Point(lblModel.Location.X,
                                 lblModel.Location.Y + 16);

                comboBoxVoltagesSelectModel.Hide();
                lblVoltageSelectModel.Hide();
                //shift the label down
                lblSelectApplication.Location = new Point(lblSelectApplication.Location.X,
                                 lblSelectApplication.Location.Y + 34);
                //shift the combobox down
                 comboBoxApplications.Location = new Point(comboBoxApplications.Location.X,
                                 comboBoxApplications.Location.Y + 34);
            }

            // The title is the product name up to its first "[", trimmed; for example "Name 10
            // [x]" gives "Name 10". The name must contain "[", because Remove is given the index
            // that IndexOf returns.
            string t = selectedProduct.ProductName;
            int i1 = t.IndexOf("[");
            t = t.Remove(i1);
            t = t.Trim();
            this.Text = t;
            ProductName = t;

            // SetTabOrder runs before the About tab may be removed below, so the indexes in the
            // list still refer to all three pages.
            SetTabOrder(selectedProduct.CalcTabOrderList);
            // The About tab is kept only when the product supplies an image to show on it.
            if (selectedProduct.ProductImages != null)
            {
                if (selectedProduct.ProductImages.ProductImage != null)
                {
                    pictureBoxProductImage.Image = selectedProduct.ProductImages.ProductImage;
                }
                else
                {
                    this.tabCntrlStarter.TabPages.Remove(tabAbout);
                }
            }
            else
            {
               this.tabCntrlStarter.TabPages.Remove(tabAbout);
            }
            // Translations load before FormatForLS, which replaces the result group title set here
            // with a longer one. In the opposite order that title would be overwritten.
            this.LoadTranslationText();

            // Only this distributor code gets the extra motor-selection layout and the wizard
            // link.
            if (distributor.DistributorCode == "ws761124")
            {
                FormatForLS();
            }
            
            // The text boxes are filled before the combo boxes get an index. Setting
            // cmbBxStarterModel.SelectedIndex raises a handler that parses these boxes in
            // CalculateMaxFLCResults.
            this.SetInitialMaxFLCValues(selectedProduct);
            this.SetInitialSelectModelValues(selectedProduct);
            this.SetMaxFLCTextboxCharLimit(selectedProduct);
            this.SetSelectModelTextboxChars(selectedProduct);

            // Both model lists hold the ModelList names in ModelList order, so index 0 is the
            // first model on both tabs.
            cmbBxStarterModel.SelectedIndex = 0;
            cmbSelectModelName.SelectedIndex = 0;

            // InitModelTab parses txtBxModelStopTime, so it must run after
            // SetInitialSelectModelValues has filled that box.
            this.InitMaxFLCTab(selectedProduct);
            this.InitModelTab(selectedProduct);  

            //initialize variables for model application validation
            preIndexApplication = 0;
            // Index 0 is the entry placed on top after sorting. Every check flag starts as passed,
            // so no application choice is reverted until a validation actually fails.
            checkModelStartTimeApplication = true;
            checkModelStartCrrntApplication = true;
            checkModelStopTimeApplication = true;

            preIndexApplication_maxflc = 0;
            checkModelStartTimeApplication_maxflc = true;
            checkModelStartCrrntApplication_maxflc = true;
            checkModelStopTimeApplication_maxflc = true;
        }

        /// <summary>
        /// Releases the resources used by the dialog.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing, DisposeComponents runs first, and the finally block still runs
            // base.Dispose if it throws.
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion constructs/destructs

        #region Helper Methods
        /// <summary>
        /// Releases the container that owns the tooltip. It does nothing when the container was
        /// never created.
        /// </summary>
        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// Changes the layout of this dialog to make some room to display the LS logo
        /// </summary>
        private void FormatForLS()
        {
            // Two 40-pixel bands are made: one at the top of grpBxParameters for the select motor
            // button, and one in grpBxModelResult for the motor label. The form, the tab control
            // and the bottom buttons grow or move by both bands together.
            int deltaHeightForLogo = 40;
            int deltaHeightForPDText = 40;
            
            
            //Resize dialog new heiht
            this.Height += (deltaHeightForLogo + deltaHeightForPDText);
                        
            //Resize tab control
            this.tabCntrlStarter.Height += (deltaHeightForLogo + deltaHeightForPDText);
            
            //Move the Power Dissipated at tset FLC text block under the Power Dissiapted result text block
            this.grpBxModelResult.Location
                = new Point(this.grpBxModelResult.Location.X,
                            this.grpBxModelResult.Location.Y + deltaHeightForLogo);
            
            //Resize the Parameters block enough to hold the power dissipated at set FLC text blok and its value
            this.grpBxParameters.Height += deltaHeightForLogo;
            // The application row and every parameter control below it move down 40 pixels. This
            // leaves the top row of grpBxParameters free for the select motor button added at the
            // end.
            this.lblSelectApplication.Location 
                                = new Point(this.lblSelectApplication.Location.X,
                                            this.lblSelectApplication.Location.Y + deltaHeightForLogo);
            
            this.comboBoxApplications.Location 
                                = new Point(this.comboBoxApplications.Location.X,
                                            this.comboBoxApplications.Location.Y + deltaHeightForLogo);


            //Move buttons down
            this.btnClose.Location = new Point(this.btnClose.Location.X, this.btnClose.Location.Y + deltaHeightForLogo + deltaHeightForPDText);
            this.btnCopy.Location = new Point(this.btnCopy.Location.X, this.btnCopy.Location.Y + deltaHeightForLogo + deltaHeightForPDText);
            this.btnPrint.Location = new Point(this.btnPrint.Location.X, this.btnPrint.Location.Y + deltaHeightForLogo + deltaHeightForPDText);

            // Move params group box
            this.lblVoltageSelectModel.Location
                = new Point(this.lblVoltageSelectModel.Location.X,
                            this.lblVoltageSelectModel.Location.Y + deltaHeightForLogo);

            this.comboBoxVoltagesSelectModel.Location
                = new Point(this.comboBoxVoltagesSelectModel.Location.X,
                            this.comboBoxVoltagesSelectModel.Location.Y + deltaHeightForLogo);

            this.lblMotorFLC.Location
                = new Point(this.lblMotorFLC.Location.X,
                            this.lblMotorFLC.Location.Y + deltaHeightForLogo);

            this.txtBxModelFLC.Location
                = new Point(this.txtBxModelFLC.Location.X,
                            this.txtBxModelFLC.Location.Y + deltaHeightForLogo);

            this.lblAmps3.Location
                = new Point(this.lblAmps3.Location.X,
                            this.lblAmps3.Location.Y + deltaHeightForLogo);

            this.lblModelStartsPerHr.Location
                = new Point(this.lblModelStartsPerHr.Location.X,
                            this.lblModelStartsPerHr.Location.Y + deltaHeightForLogo);

            this.txtBxModelStartsPerHr.Location
                = new Point(this.txtBxModelStartsPerHr.Location.X,
                            this.txtBxModelStartsPerHr.Location.Y + deltaHeightForLogo);
           
            this.lblModelStartCrrnt.Location
                = new Point(this.lblModelStartCrrnt.Location.X,
                            this.lblModelStartCrrnt.Location.Y + deltaHeightForLogo);
           
            this.txtBxModelStartCrrnt.Location
                = new Point(this.txtBxModelStartCrrnt.Location.X,
                            this.txtBxModelStartCrrnt.Location.Y + deltaHeightForLogo);
            
            this.lblModelPerc.Location
                = new Point(this.lblModelPerc.Location.X,
                            this.lblModelPerc.Location.Y + deltaHeightForLogo);

            this.lblModelStartTime.Location
                = new Point(this.lblModelStartTime.Location.X,
                            this.lblModelStartTime.Location.Y + deltaHeightForLogo);

            this.txtBxModelStartTime.Location
                = new Point(this.txtBxModelStartTime.Location.X,
                            this.txtBxModelStartTime.Location.Y + deltaHeightForLogo);
            
            this.lblModelSeconds.Location
                = new Point(this.lblModelSeconds.Location.X,
                            this.lblModelSeconds.Location.Y + deltaHeightForLogo);

            this.lblModelStopTime.Location
                = new Point(this.lblModelStopTime.Location.X,
                            this.lblModelStopTime.Location.Y + deltaHeightForLogo);

            this.txtBxModelStopTime.Location
                = new Point(this.txtBxModelStopTime.Location.X,
                            this.txtBxModelStopTime.Location.Y + deltaHeightForLogo);
            
            this.lblModelSeconds2.Location
                = new Point(this.lblModelSeconds2.Location.X,
                            this.lblModelSeconds2.Location.Y + deltaHeightForLogo);

            this.lblAmbientTemp.Location
                = new Point(this.lblAmbientTemp.Location.X,
                            this.lblAmbientTemp.Location.Y + deltaHeightForLogo);

            this.txtBxModelAmbientTemp.Location
                = new Point(this.txtBxModelAmbientTemp.Location.X,
                            this.txtBxModelAmbientTemp.Location.Y + deltaHeightForLogo);

            this.lblModelDegC.Location
                = new Point(this.lblModelDegC.Location.X,
                            this.lblModelDegC.Location.Y + deltaHeightForLogo);

            this.lblModelAltitude.Location
                = new Point(this.lblModelAltitude.Location.X,
                            this.lblModelAltitude.Location.Y + deltaHeightForLogo);

            this.txtBxModelAltitude.Location
                = new Point(this.txtBxModelAltitude.Location.X,
                            this.txtBxModelAltitude.Location.Y + deltaHeightForLogo);

            this.lblModelMeters.Location
                = new Point(this.lblModelMeters.Location.X,
                            this.lblModelMeters.Location.Y + deltaHeightForLogo);
            
            this.chkBxModelBypassed.Location
                = new Point(this.chkBxModelBypassed.Location.X,
                            this.chkBxModelBypassed.Location.Y + deltaHeightForLogo);

            this.chkBxModelInsideDelta.Location
                            = new Point(this.chkBxModelInsideDelta.Location.X,
                                        this.chkBxModelInsideDelta.Location.Y + deltaHeightForLogo);
            
            //Add text for motor model
            Label motorTextLabel = new Label();

            // A fixed-width, right-aligned caption in a 120-pixel column, placed 40 pixels below
            // the model result inside the result group.
            motorTextLabel.AutoSize = false;
            motorTextLabel.Parent = grpBxModelResult;
            CultureInfo ci = Thread.CurrentThread.CurrentUICulture;
            motorTextLabel.TextAlign = ContentAlignment.TopRight;
            motorTextLabel.Width = 120;
            motorTextLabel.Location = new Point(88, lblModelResult.Location.Y + 40);
            motorTextLabel.Text = FileManager.GetString("dlg_motor"); 
                      
            //Add space for selected motor model 
            this.grpBxModelResult.Height += deltaHeightForPDText;

            //Add translatable line label for model
            this.grpBxModelResult.Text = FileManager.GetString("dlg_rec_model_motor");

            //Add motor model label
            this.lblMotor = new Label();

            // lblMotor exists only in this layout. WizardPrmChanged writes the motor type into it,
            // and the select model report reads it only for this distributor. Clicking it moves
            // focus the same way the other labels do.
            this.lblMotor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMotor.Click += new System.EventHandler(this.Mouse_Click);
            this.lblMotor.Parent = this.grpBxModelResult;
            this.lblMotor.Location = new System.Drawing.Point(this.lblModelResult.Location.X,
                                                              this.lblModelResult.Location.Y + 36);
            this.lblMotor.Height = this.lblModelResult.Height;
            this.lblMotor.Width = 200;
            this.lblMotor.TextAlign = ContentAlignment.MiddleLeft;
            this.lblMotor.Text = FileManager.GetString("dlg_not_selected");
            // The model result label is widened to 200 pixels to match the new motor label below
            // it.
            this.lblModelResult.Width = lblMotor.Width;

            //Add motor model link button
            Button btnSelectedMotor = new Button();
            // The select motor button sits in the freed top row of the parameters group, is as
            // tall as the close button, and runs OnSelectMtrClick.
            btnSelectedMotor.Parent = grpBxParameters;
            btnSelectedMotor.Text = FileManager.GetString("dlg_select_motor");
            btnSelectedMotor.Width = 168;
            btnSelectedMotor.Height = btnClose.Height;
            btnSelectedMotor.Location = new Point(28, 30);
            btnSelectedMotor.Click += new EventHandler(this.OnSelectMtrClick);
        }
       /// <summary>
        /// Handles the Click event of the 'Select Motor' Button in 
        /// LS specific layout
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        void OnSelectMtrClick(object sender, EventArgs e)
        {
            //This method launches the Wizard application with command line arguments specific for the product
            //Since the wizard links WinStart.exe its path must be calculated based on the path to the WinStart.exe
            //and the known relative path of the wizard prm
            //It then checks the prm file and changes the defaults to the right ones (language and force user to go through validation before allowing to change voltage or loak)

            bool launched = false;
            string wizardPath = null;
            StreamReader sr;
            string text;
            string prmLine;
            StreamWriter sw;
            FileStream fs;
            string prmPath = null;
            bool showSelectMotor = true;
            string wizardAppName;
            
            sr = null;
            fs = null;
            sw = null;
            prmLine = null;
            text = null;
            
            //Get winstart path
            wizardPath = Assembly.GetExecutingAssembly().Location;
            // The wizard folder is derived from this assembly's path: everything from
            // ApplicationName + ".exe" onward is cut off and "WizardMotor" appended, so
            // "...\Dir\Name.exe" gives "...\Dir\WizardMotor". If the file name is not found, the
            // path stays the full assembly path.
            wizardAppName = FileManager.ApplicationName + ".exe";
            
            if (wizardPath.Contains(wizardAppName))
            {
                int pos = wizardPath.IndexOf(wizardAppName);
                wizardPath = wizardPath.Remove(pos);
                wizardPath = wizardPath  + "WizardMotor";
            }

            CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;

            //Update the prm file so the language matches the WinStart language and the voltage/load selection is forced to go through the defined process
            if (CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "en" ||
                CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "fr")
            {
                // The parameter file is rewritten only when the current culture's language is
                // English or French. A line containing "Langue" takes the UI language in upper
                // case, for example "Langue=FR". A line containing "Validation" becomes
                // "Validation=0", and WizardPrmChanged later needs that value to be 1 before it
                // accepts motor values.
                prmPath = wizardPath + "\\Wizard.prm";
                text = "";

                // Lines are rebuilt with CRLF between them and none after the last, so the file
                // keeps its line count. All other lines are copied unchanged.
                if (File.Exists(prmPath))
                {
                    try
                    {
                        fs = new FileStream(prmPath, FileMode.OpenOrCreate);
                        sr = new StreamReader(fs, Encoding.Default);


                        while (!sr.EndOfStream)
                        {
                            prmLine = sr.ReadLine();
                            if (prmLine.Contains("Langue"))
                            {
                                prmLine = "Langue=" + uiCulture.TwoLetterISOLanguageName.ToUpper();
                            }
                            else if (prmLine.Contains("Validation"))
                            {
                                prmLine = "Validation=0";
                            }

                            text = text + prmLine;
                            if (sr.EndOfStream == false)
                            {
                                text = text + "\r\n";
                            }

                        }
                        // The reader is closed before a StreamWriter reopens the same path for
                        // overwrite. An empty file is left as it was. The finally block closes
                        // whichever streams are still open.
                        if (text.Length > 0)
                        {
                            sr.Close();
                            sw = new StreamWriter(prmPath, false, Encoding.Default);
                            sw.Write(text);
                        }

                    }
                    catch (Exception prmEx)
                    {
                        // Any read or write failure only shows its message; the wizard is still
                        // launched below.
                        MessageBox.Show(prmEx.Message);
                    }
                    finally
                    {
                        if (sr != null)
                        {
                            sr.Close();
                        }
                        if (fs != null)
                        {
                            fs.Close();
                        }
                        if (sw != null)
                        {
                            sw.Close();
                        }
                    }
                }
            }
            
            //Launch the wizard
            try
            {
                // The existence check looks for WizardMotor.exe, while Process.Start is given the
                // same path without the extension.
                if(File.Exists(wizardPath + "\\" + "WizardMotor.exe"))
                {
                    Process.Start(wizardPath + "\\WizardMotor");
                    launched = true;    
                }
                else
                {
                    MessageBox.Show(@"WizardMotor.exe was not found!");
                }
                
            }
            catch (Exception eProc)
            {
                MessageBox.Show(eProc.Message);
            }

            //Create watcher to monitor the prm file in case the user makes a new selection
            if (launched == showSelectMotor && watcher == null)
            {
                // The watcher is created only after a launch and only once per dialog;
                // showSelectMotor is always true, so the test reduces to launched. Its folder
                // comes from Application.ExecutablePath rather than the assembly location. It
                // reacts to LastWrite changes of Validation.prm, and the handler then reads
                // Wizard.prm in that folder.
                watcher = new FileSystemWatcher();
                watcher.Path = Path.GetDirectoryName(Application.ExecutablePath) + "\\WizardMotor";
                // Watch for changes in LastWrite times.
                watcher.NotifyFilter = NotifyFilters.LastWrite;
                // Add event handlers.
                watcher.Changed += new FileSystemEventHandler(WizardPrmChanged);
                // The events are raised on the dialog's thread, which the handler's controls need.
                watcher.SynchronizingObject = this;
                //Add a filter so only the prm file change send the event
                watcher.Filter = "Validation.prm";
                // Begin watching.
                watcher.EnableRaisingEvents = true;
            }

        }

        /// <summary>
        /// Event Handler for when the Prm file is changed by the user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void WizardPrmChanged(object sender, FileSystemEventArgs e)
        {
            //This method processes the event when the prm file has changed
            string exePath = null;
            // The file is read top to bottom. A "Validation" line with value 1 must come before
            // the motor lines, because motor lines seen before it are skipped.
            string prmPath = null;
            string text;
            StreamReader sr;
            string FLC = null;
            string motorType = null;
            int ratedVoltage = 0;
            string ratedVoltageString = null;
            bool validated = false;
            string validatedValue = null;

            sr = null;
            text = null;
            FileStream fs;
            fs = null;

            exePath = Path.GetDirectoryName(Application.ExecutablePath);
            prmPath = exePath + "\\WizardMotor\\Wizard.prm";

            if (File.Exists(prmPath))
            {
                try
                {
                    // Opened for reading only; this handler never writes the file.
                    fs = new FileStream(prmPath, FileMode.Open, FileAccess.Read);
                    sr = new StreamReader(fs, Encoding.Default);

                    while (!sr.EndOfStream)
                    {
                        text = sr.ReadLine();
                        if (text != null)
                        {
                            // The checks form an else-if chain in this order, so a line containing
                            // "Validation" is never read as a motor value.
                            if (text.Contains("Validation"))
                            {
                                int pos;
                                pos = text.IndexOf("=");
                                if (pos > 0)
                                {
                                    // The value is everything after the first "=". Only exactly
                                    // "1" counts, so a value with surrounding spaces does not
                                    // validate.
                                    validatedValue = text.Remove(0, pos + 1);
                                    if (validatedValue == "1")
                                    {
                                        validated = true;
                                    }
                                }
                            }
                            else if (text.Contains("MotorRatedCurrent") && validated == true)
                            {
                                int pos;
                                pos = text.IndexOf("=");
                                if (pos > 0)
                                {
                                    // Spaces are removed and a comma becomes the dialog's
                                    // separator, then the value is parsed and formatted to one
                                    // decimal. For example, "12,34" in an English culture becomes
                                    // 12.34 and then "12.3".
                                    FLC = text.Remove(0, pos + 1);
                                    FLC = FLC.Replace(" ", "");
                                    if (FLC.Contains(",") && GetDecimalSeparator() != ",")
                                    {
                                        FLC = FLC.Replace(",", GetDecimalSeparator());
                                    }
                                    NumberFormatInfo ni = new NumberFormatInfo();
                                    ni.NumberDecimalSeparator = GetDecimalSeparator();
                                    try
                                    {
                                        double FLCValue = double.Parse(FLC, ni);
                                        FLC = FLCValue.ToString("F1");
                                    }
                                    catch (Exception pEx)
                                    {
                                        // After a parse failure, FLC still holds the cleaned text,
                                        // and that text is written to the FLC box below.
                                        MessageBox.Show(@"Error parsing FLC - " + pEx.Message);
                                    }
                                }
                            }
                            else if (text.Contains("MotorType") && validated == true)
                            {
                                int pos;
                                pos = text.IndexOf("=");
                                if (pos > 0)
                                {
                                    // The motor type is kept exactly as written after "=", spaces
                                    // included.
                                    motorType = text.Remove(0, pos + 1);
                                }
                            }
                            else if (text.Contains("RatedVoltage") && validated == true && voltageRangeSupported == true)
                            {
                                int pos;
                                pos = text.IndexOf("=");
                                if (pos > 0)
                                {
                                    // The voltage must be a whole number. The first product range
                                    // whose inclusive bounds contain it is selected; for example,
                                    // 400 selects a 380 to 415 range. A parse failure leaves 0,
                                    // which selects a range only if one starts at 0.
                                    ratedVoltageString = text.Remove(0, pos + 1);
                                    ratedVoltageString = ratedVoltageString.Replace(" ", "");
                                    ratedVoltage = 0;
                                    try
                                    {
                                        ratedVoltage = int.Parse(ratedVoltageString);
                                    }
                                    catch (Exception voltEx)
                                    {
                                        MessageBox.Show(@"Error parsing Voltage - " + voltEx.Message);
                                    }

                                    for (int i = 0; i < this.product.ProductVoltages.Count; i++ )
                                    {
                                        int vmin  = this.product.ProductVoltages[i].VoltageMin;
                                        int vmax = this.product.ProductVoltages[i].VoltageMax;
                                        if (ratedVoltage >= vmin && ratedVoltage <= vmax)
                                        {
                                            // Setting this index raises the mirroring handler, so
                                            // the max FLC tab's voltage box follows.
                                            comboBoxVoltagesSelectModel.SelectedIndex = i;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
                catch (Exception locEx)
                {
                    MessageBox.Show(locEx.Message);
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                    if (sr != null)
                    {
                        sr.Close();
                    }
                }

                // Nothing changes unless a validated file also gave a motor current. The motor
                // label changes only for a nonempty type.
                if (validated == true && FLC != null)
                {
                    if (motorType != null && motorType.Length > 0)
                    {
                        lblMotor.Text = motorType;
                    }
                    if (FLC.Length > 0)
                    {
                        try
                        {
                            txtBxModelFLC.Text = FLC;
                            // FindModel parses the new text; any exception it throws ends up in
                            // the catch below. The power figure updates through
                            // lblModelResult_TextChanged when the result name changes.
                            FindModel();
                        }
                        catch (Exception setEx)
                        {
                            MessageBox.Show(@"Error setting parsed FLC value - " + setEx.Message);
                        }
                    }
                }
            } 
        }

        /// <summary>
        /// Sets the tab order as indicted in the file sent from the restore file
        /// </summary>
        private void SetTabOrder(List<String> tabOrderList)
        {
            // A null list keeps the page order from InitializeComponent.
            if (tabOrderList != null)
            {
                // Reading Handle forces the native tab control to be created, so the Remove and
                // Insert calls below act on a live control.
                IntPtr h = tabCntrlStarter.Handle;

                // A page's position is its index in the list; for example, ["Max FLC Tab", "Select
                // Model Tab", "About Tab"] puts About last. Pages are placed one at a time in the
                // order About, Max FLC, Select Model, so no index may exceed the number of pages
                // present at that step.
                if (tabOrderList.Contains("About Tab"))
                {
                    this.tabCntrlStarter.TabPages.Remove(this.tabAbout);
                    this.tabCntrlStarter.TabPages.Insert(tabOrderList.IndexOf("About Tab"), this.tabAbout);
                }

                if (tabOrderList.Contains("Max FLC Tab"))
                {
                    this.tabCntrlStarter.TabPages.Remove(this.tabCalcMaxFLC);
                    this.tabCntrlStarter.TabPages.Insert(tabOrderList.IndexOf("Max FLC Tab"), this.tabCalcMaxFLC);
                }

                if (tabOrderList.Contains("Select Model Tab"))
                {
                    this.tabCntrlStarter.TabPages.Remove(this.tabSelectModel);
                    this.tabCntrlStarter.TabPages.Insert(tabOrderList.IndexOf("Select Model Tab"), this.tabSelectModel);
                }

                // The first page in the new order is selected, so the dialog opens on it.
                this.tabCntrlStarter.SelectedIndex = 0;
                this.tabCntrlStarter.SelectedTab = tabCntrlStarter.TabPages[0];
                // Mono keeps a page that was removed and inserted again hidden until another tab
                // is chosen, so the selected page is shown explicitly.
                this.tabCntrlStarter.SelectedTab.Show();
            }
        }

        /// <summary>
        /// Shows or hides the max FLC tab's bypass and inside-delta boxes from the product's model
        /// data, then matches them to the first model, which is the one selected when the dialog
        /// opens.
        /// </summary>
        private void InitMaxFLCTab(ProductRecord productRecord)
        {
            // This local shadows the field of the same name. The field is set only in
            // InitModelTab.
            bool bypassedModelAvailable = false;
            bool sixWireAvailable = false;
            ModelRecord[] modelList = productRecord.ModelList;
            
            ModelRecord model = null;
            for (int i = 0; i < modelList.Length; i++)
            {
                model = modelList[i];
                if (!model.InternalBypass)
                {
                    bypassedModelAvailable = true;
                }
                if (model.SixWire)
                {
                    sixWireAvailable = true;
                }
            }

            // If no starter is strictly inside-delta, hide the control.
            if (!sixWireAvailable)
            {
                chkBxInsideDelta.Hide();
            }

            // If no starter is strictly bypassed, hide the control.
            if (!bypassedModelAvailable)
            {
                chkBxBypassed.Hide();
            }

            // These settings replace the product-wide hides above. The bypass box shows when the
            // first model lacks an internal bypass, and the inside-delta box shows when the first
            // model is six-wire.
            if (!productRecord.ModelList[0].InternalBypass)
            {
                MaxFLCBypassCheckBoxEnabled = true;
            }
            else
            {
                MaxFLCBypassCheckBoxEnabled = false;
            }

            if (productRecord.ModelList[0].SixWire)
            {
                chkBxInsideDelta.Visible = true;
            }
            else
            {
                chkBxInsideDelta.Visible = false;
            }
        }

        /// <summary>
        /// Disables and hides controls as needed. 
        /// </summary>
        private void InitModelTab(ProductRecord productRecord)
        {
            // Hides the select model tab's inside-delta and bypass boxes when no model could use
            // them, loads the finder with the product defaults, and runs a first search.
            bool sixWireAvailable = false;
            this.bypassedModelAvailable = false;
            this.ignoreModelBypassEvent = false;
            ModelRecord[] modelList = productRecord.ModelList;
            
            ModelRecord model = null;
            for (int i = 0; i < modelList.Length; i++)
            {
                model = modelList[i];
                if (model.SixWire)
                {
                    sixWireAvailable = true;
                }
                if (!model.InternalBypass)
                {
                    bypassedModelAvailable = true;
                }
            }

            // If no starter is strictly inside-delta, hide the control.
            if (!sixWireAvailable)
            {
                chkBxModelInsideDelta.Hide();
            }

            // If no starter is strictly non-bypassed, hide the control.
            if (!this.bypassedModelAvailable)
            {
                chkBxModelBypassed.Hide();
            }

            // The finder starts from the product's select model defaults, the same values the text
            // boxes were filled with.
            modelFinder.Altitude = productRecord.SelectModelDialogValues.Altitude.Default;
            modelFinder.AmbientTemp = productRecord.SelectModelDialogValues.AmbientTemp.Default;
            modelFinder.DutyCycle = productRecord.SelectModelDialogValues.DutyCycle.Default;
            modelFinder.StartCurrent = productRecord.SelectModelDialogValues.StartCurrent.Default;
            modelFinder.StartTime = productRecord.SelectModelDialogValues.StartTime.Default;
            modelFinder.StartsPerHour = productRecord.SelectModelDialogValues.StartsPerHour.Default;
            modelFinder.StopTime = productRecord.SelectModelDialogValues.StopTime.Default;
            modelFinder.FLC = productRecord.SelectModelDialogValues.MotorFLC.Default;

            // Idle seconds per start. For example, 10 starts per hour with a 30 s start and a 20 s
            // stop gives (3600 - 10 × 50) / 10 = 310. Without a stop time it gives (3600 - 300) /
            // 10 = 330.
            if (txtBxModelStopTime.Enabled == true && double.Parse(txtBxModelStopTime.Text) != 0.0)
            {
                modelFinder.TimeBetweenEvents = (3600 - modelFinder.StartsPerHour * (modelFinder.StartTime + modelFinder.StopTime)) / modelFinder.StartsPerHour;
            }
            else
            {
                modelFinder.TimeBetweenEvents = (3600 - modelFinder.StartsPerHour * modelFinder.StartTime) / modelFinder.StartsPerHour;
            }

            modelFinder.SixWire = false;

            // The first search assumes a non-bypassed connection when some model allows one;
            // otherwise every model has an internal bypass, and the finder is told so.
            if (bypassedModelAvailable)
            {
                modelFinder.Bypassed = false;
            }
            else
            {
                modelFinder.Bypassed = true;
            }
            
            /*
             * Setting the model FLC to text box in this manner, will ensure the decimal seperator of the 
             * current "Parser Culture" is used
             * 
             */
            NumberFormatInfo nf = new NumberFormatInfo();
            // For example, a default of 100 shows as "100.0", or "100,0" in a French culture.
            // lastModelFLC takes the same text, so the first validation sees no change.
            nf.NumberDecimalSeparator = GetDecimalSeparator();
            int FLCVal = productRecord.SelectModelDialogValues.MotorFLC.Default;
            txtBxModelFLC.Text = FLCVal.ToString() + nf.NumberDecimalSeparator + "0";
            lastModelFLC = txtBxModelFLC.Text;

            // This first search only primes the finder. The Shown handler's FindModel fills the
            // result label.
            modelFinder.FindModel();
            // The user has made no bypass choice yet, so the first user-driven search runs
            // non-bypassed unless the box is ticked.
            userBypassFlagChecked = false;
        }

        /// <summary>
        /// Builds the select model report from the box texts as they stand, the finder's Bypassed
        /// and SixWire state from its last search, and its rating text. The copy and print buttons
        /// both use this text.
        /// </summary>
        private string GetSelectModelCopyPrintText()
        {
            string outputText = this.distributor.DistributorName + " " + FileManager.GetString("clip_starter_selection") + "\n\n";
            outputText = outputText + FileManager.ApplicationName + ": " + FileManager.GetString("clip_version") + " " +
                                    this.distributor.ApplicationVersionString + "\n";
            outputText = outputText + FileManager.GetString("clip_date_time") + ": " + DateTime.Now.ToLongDateString() + ", " +
            DateTime.Now.ToShortTimeString() + "\n\n";

            if (selectModelApplicationName != null)
            {
                outputText = outputText + FileManager.GetString("clip_application") + ": " + selectModelApplicationName + "\n";
            }

            outputText = outputText + FileManager.GetString("dlg_motor_flc") + ": " + this.txtBxModelFLC.Text + " " +
                                    FileManager.GetString("dlg_amperes") + "\n";

            outputText = outputText + FileManager.GetString("clip_connect_method") + ": ";
            // The connection method comes from the finder's last search, not from the checkboxes
            // directly.
            if (modelFinder.Bypassed)
            {
                outputText = outputText + FileManager.GetString("dlg_bypassed") + ", ";
            }
            else
            {
                outputText = outputText + FileManager.GetString("clip_non_bypassed") + ", ";
            }
            if (modelFinder.SixWire)
            {
                outputText = outputText + FileManager.GetString("dlg_inside_delta") + "\n";
            }
            else
            {
                outputText = outputText + FileManager.GetString("clip_inline") + "\n";
            }

            outputText = outputText + FileManager.GetString("clip_start_frequency") + ": " + this.txtBxModelStartsPerHr.Text + " " +
                                    FileManager.GetString("dlg_starts_per_hour") + "\n";
            outputText = outputText + FileManager.GetString("dlg_start_current") + ": " + this.txtBxModelStartCrrnt.Text + " " +
                                    FileManager.GetString("clip_percent") + "\n";
            outputText = outputText + FileManager.GetString("dlg_start_time") + ": " + this.txtBxModelStartTime.Text + " " +
                                    FileManager.GetString("dlg_seconds") + "\n";
            outputText = outputText + FileManager.GetString("dlg_stop_time") + ": " + this.txtBxModelStopTime.Text + " " +
                                    FileManager.GetString("dlg_seconds") + "\n";
            outputText = outputText + FileManager.GetString("dlg_amb_temp") + ": " + this.txtBxModelAmbientTemp.Text + " " +
                                    FileManager.GetString("dlg_degrees_c") + "\n";
            outputText = outputText + FileManager.GetString("dlg_altitude") + ": " + this.txtBxModelAltitude.Text + " " +
                                    FileManager.GetString("dlg_meters") + "\n\n";

            outputText = outputText + FileManager.GetString("clip_starter_model") + ": " + this.lblModelResult.Text + "\n";
            // The voltage line is left out when the product has no ranges, because the getter then
            // returns null.
            if (GetSelectModelVoltageRangeText() != null)
            {
                outputText = outputText + FileManager.GetString("dlg_voltage") + ": " + GetSelectModelVoltageRangeText() + "\n";
            }
            // The motor line appears only for the distributor whose layout creates lblMotor.
            if (this.distributor.DistributorCode == "ws761124")
            {
                outputText = outputText + FileManager.GetString("clip_selected_motor") + ": " + this.lblMotor.Text + "\n";
            }
            outputText = outputText + FileManager.GetString("dlg_iec_60947") + ": " + this.modelFinder.RatingText + "\n";
            outputText = outputText + "Power Dissipated at Set FLC" + ": " + this.txtPowerDissipatedSetFLC.Text + " " +
                                    FileManager.GetString("dlg_watts") + "\n\n\n";

            return outputText;
        }

        /// <summary>
        /// Builds the max FLC report. The motor FLC line shows the inside-delta result when that
        /// box is checked, and the inline result otherwise.
        /// </summary>
        private string GetMaxFLCCopyPrintText()
        {
            string outputText = this.distributor.DistributorName + " " + FileManager.GetString("clip_starter_selection") + "\n\n";
            outputText = outputText + FileManager.ApplicationName + ": " + FileManager.GetString("clip_version") + " " +
                                    this.distributor.ApplicationVersionString + "\n";
            outputText = outputText + FileManager.GetString("clip_date_time") + ": " + DateTime.Now.ToLongDateString() + ", " +
            DateTime.Now.ToShortTimeString() + "\n\n";

            if (maxFLCApplicationName != null)
            {
                outputText = outputText + FileManager.GetString("clip_application") + ": " + maxFLCApplicationName + "\n";
            }

            if (chkBxInsideDelta.Checked == true)
            {
                outputText = outputText + FileManager.GetString("dlg_motor_flc") + ": " + this.lblInsideDeltaFLC.Text + " " +
                                        FileManager.GetString("dlg_amperes") + "\n";
            }
            else
            {
                outputText = outputText + FileManager.GetString("dlg_motor_flc") + ": " + this.lblInlineFLCResult.Text + " " +
                                        FileManager.GetString("dlg_amperes") + "\n";
            }
            // maxFLCStarterBypassed holds the bypass state from whichever calculation wrote it
            // last, on either tab.
            if (maxFLCStarterBypassed == true)
            {
                outputText = outputText + FileManager.GetString("clip_connect_method") + ": " + FileManager.GetString("dlg_bypassed") + ", ";
            }
            else
            {
                outputText = outputText + FileManager.GetString("clip_connect_method") + ": " + FileManager.GetString("clip_non_bypassed") + ", ";
            }
            // Inside delta is reported only when the box is enabled, visible and checked; every
            // other case reports inline.
            if (this.chkBxInsideDelta.Enabled && this.chkBxInsideDelta.Visible && this.chkBxInsideDelta.Checked)
            {
                outputText = outputText + FileManager.GetString("dlg_inside_delta") + "\n";
            }
            else
            {
                outputText = outputText + FileManager.GetString("clip_inline") + "\n";
            }

            outputText = outputText + FileManager.GetString("clip_start_frequency") + ": " + this.txtBxStartsPerHr.Text + " " +
                                    FileManager.GetString("dlg_starts_per_hour") + "\n";
            outputText = outputText + FileManager.GetString("dlg_start_current") + ": " + this.txtBxStartCurrent.Text + " " +
                                    FileManager.GetString("clip_percent") + "\n";
            outputText = outputText + FileManager.GetString("dlg_start_time") + ": " + this.txtBxStartTime.Text + " " +
                                    FileManager.GetString("dlg_seconds") + "\n";
            outputText = outputText + FileManager.GetString("dlg_stop_time") + ": " + this.txtBxStopTime.Text + " " +
                                    FileManager.GetString("dlg_seconds") + "\n";
            outputText = outputText + FileManager.GetString("dlg_amb_temp") + ": " + this.txtBxAmbTemp.Text + " " +
                                    FileManager.GetString("dlg_degrees_c") + "\n";
            outputText = outputText + FileManager.GetString("dlg_altitude") + ": " + this.txtBxAltitude.Text + " " +
                                    FileManager.GetString("dlg_meters") + "\n\n";

            // Format and display the in contactor and ide starter results.
            string starterName = product.ModelList[cmbBxStarterModel.SelectedIndex].ModelName;
            // The starter name is read from ModelList at the combo index, which lines up because
            // the combo was filled in ModelList order.
            outputText = outputText + FileManager.GetString("clip_starter_model") + ": " + starterName + "\n";
            outputText = outputText + FileManager.GetString("dlg_inline_max") + ": " + lblInlineFLCResult.Text + " " +
                                        FileManager.GetString("dlg_amperes") + "\n";
            outputText = outputText + FileManager.GetString("dlg_inside_delta_max") + ": " + lblInsideDeltaFLC.Text + " " +
                                        FileManager.GetString("dlg_amperes") + "\n";
            if (GetMaxFLCVoltageRangeText() != null)
            {
                outputText = outputText + FileManager.GetString("dlg_voltage") + ": " + GetMaxFLCVoltageRangeText() + "\n";
            }
            outputText = outputText + FileManager.GetString("dlg_iec_60947") + ": " + lblIEC947Result.Text + "\n";

            // Format and display the power.
            outputText = outputText + "Power Dissipated at Maximum FLC" + ": " + this.lblPowerResult.Text + " " +
                                    FileManager.GetString("dlg_watts") + "\n\n\n";

            return outputText;
        }

        /// <summary>
        /// Sets every caption and tooltip from FileManager.GetString by key. Controls created later
        /// in FormatForLS get their text there.
        /// </summary>
        private void LoadTranslationText()
        {
            // Controls that are available on all dialog types
            this.btnClose.Text = FileManager.GetString("dlg_close");
            this.btnPrint.Text = FileManager.GetString("dlg_print");
            this.btnCopy.Text = FileManager.GetString("dlg_copy");

            this.tabAbout.Text = FileManager.GetString("dlg_calc_about");
            this.tabCalcMaxFLC.Text = FileManager.GetString("dlg_calc_max_flc");
            this.grpBxModel.Text = FileManager.GetString("dlg_starter_model_calc");
            this.lblModel.Text = FileManager.GetString("dlg_model_name");
            this.lblSelectAppMaxFLC.Text = FileManager.GetString("dlg_select_application");
            this.grpBxAppParams.Text = FileManager.GetString("dlg_app_params");
            this.lblStartsPerHr.Text = FileManager.GetString("dlg_starts_per_hour");
            this.lblStartCurrent.Text = FileManager.GetString("dlg_start_current");
            this.lblStartTime.Text = FileManager.GetString("dlg_start_time");
            this.lblStopTime.Text = FileManager.GetString("dlg_stop_time");
            this.chkBxBypassed.Text = FileManager.GetString("dlg_bypassed");
            this.lblAmbTemp.Text = FileManager.GetString("dlg_amb_temp");
            this.lblAltitude.Text = FileManager.GetString("dlg_altitude");
            this.lblM.Text = FileManager.GetString("dlg_meters");
            this.lblSec.Text = FileManager.GetString("dlg_seconds");
            this.lblSec2.Text = FileManager.GetString("dlg_seconds");
            this.lblDegC.Text = FileManager.GetString("dlg_degrees_c");
            this.chkBxInsideDelta.Text = FileManager.GetString("dlg_inside_delta");
            this.grpBxResults.Text = FileManager.GetString("dlg_max_flc_results");
            this.lblInline.Text = FileManager.GetString("dlg_inline_max");
            this.lblInsideDelta.Text = FileManager.GetString("dlg_inside_delta_max");
            this.lblIEC947.Text = FileManager.GetString("dlg_iec_60947");
            this.lblAmps.Text = FileManager.GetString("dlg_amperes");
            this.lblAmps2.Text = FileManager.GetString("dlg_amperes");
            this.lblWatts.Text = FileManager.GetString("dlg_watts");
            this.lblVoltage.Text = FileManager.GetString("dlg_voltage");

            this.tabSelectModel.Text = FileManager.GetString("dlg_select_model");
            this.grpBxParameters.Text = FileManager.GetString("dlg_app_params");
            this.lblSelectApplication.Text = FileManager.GetString("dlg_select_application");
            this.lblMotorFLC.Text = FileManager.GetString("dlg_motor_flc");
            this.lblModelStartsPerHr.Text = FileManager.GetString("dlg_starts_per_hour");
            this.lblModelStartCrrnt.Text = FileManager.GetString("dlg_start_current");
            this.lblModelStartTime.Text = FileManager.GetString("dlg_start_time");
            this.lblModelStopTime.Text = FileManager.GetString("dlg_stop_time");
            this.lblAmbientTemp.Text = FileManager.GetString("dlg_amb_temp");
            this.lblModelAltitude.Text = FileManager.GetString("dlg_altitude");
            this.lblModelAltitude.Text = FileManager.GetString("dlg_altitude");
            this.chkBxModelBypassed.Text = FileManager.GetString("dlg_bypassed");
            this.lblAmps3.Text = FileManager.GetString("dlg_amperes");
            this.lblModelSeconds.Text = FileManager.GetString("dlg_seconds");
            this.lblModelSeconds2.Text = FileManager.GetString("dlg_seconds");
            this.lblModelMeters.Text = FileManager.GetString("dlg_meters");
            this.chkBxModelInsideDelta.Text = FileManager.GetString("dlg_inside_delta");
            this.grpBxModelResult.Text = FileManager.GetString("dlg_rec_model");
            this.lblModelType.Text = FileManager.GetString("dlg_model_name2");
            this.lblVoltageSelectModel.Text = FileManager.GetString("dlg_voltage");

            // Set tooltips for the applicable controls
            this.toolTipButtons.SetToolTip(this.btnPrint, FileManager.GetString("tip_print_calc"));
            this.toolTipButtons.SetToolTip(this.btnCopy, FileManager.GetString("tip_copy_calc_clipboard"));
        }

        /// <summary>
        /// Sets the initial starter values for the current product.
        /// </summary>
        private void SetInitialMaxFLCValues(ProductRecord selectedProduct)
        {
            // Each box gets its product default, and the same text is stored as the last accepted
            // value, so a rejected first entry reverts to the default.
            int altitude = selectedProduct.MaxFLCDialogValues.Altitude.Default;
            this.txtBxAltitude.Text = altitude.ToString();
            lastAltitude = this.txtBxAltitude.Text;

            int ambientTemp = selectedProduct.MaxFLCDialogValues.AmbientTemp.Default;
            this.txtBxAmbTemp.Text = ambientTemp.ToString();
            lastAmbientTemp = this.txtBxAmbTemp.Text;

            int startCurrent = selectedProduct.MaxFLCDialogValues.StartCurrent.Default;
            this.txtBxStartCurrent.Text = startCurrent.ToString();
            lastStartCrrnt = this.txtBxStartCurrent.Text;

            int startTime = selectedProduct.MaxFLCDialogValues.StartTime.Default;
            this.txtBxStartTime.Text = startTime.ToString();
            lastStartTime = this.txtBxStartTime.Text;

            int startsPerHour = selectedProduct.MaxFLCDialogValues.StartsPerHour.Default;
            this.txtBxStartsPerHr.Text = startsPerHour.ToString();
            lastStartsPerHr = this.txtBxStartsPerHr.Text;

            int stopTime = selectedProduct.MaxFLCDialogValues.StopTime.Default;
            this.txtBxStopTime.Text = stopTime.ToString();
            lastStopTime = this.txtBxStopTime.Text;
        }

        /// <summary>
        /// Sets the max values for the character limit in the text boxes on mac flc tab.
        /// </summary>
        private void SetMaxFLCTextboxCharLimit(ProductRecord selectedProduct)
        {
            // MaxLength is the number of digits in the allowed maximum; for example, a Max of 4000
            // allows 4 characters.
            int altitude = selectedProduct.MaxFLCDialogValues.Altitude.Max;
            this.txtBxAltitude.MaxLength = altitude.ToString().Length;

            int ambientTemp = selectedProduct.MaxFLCDialogValues.AmbientTemp.Max;
            this.txtBxAmbTemp.MaxLength = ambientTemp.ToString().Length;

            int startCurrent = selectedProduct.MaxFLCDialogValues.StartCurrent.Max;
            this.txtBxStartCurrent.MaxLength = startCurrent.ToString().Length;

            int startTime = selectedProduct.MaxFLCDialogValues.StartTime.Max;
            this.txtBxStartTime.MaxLength = startTime.ToString().Length;

            int startsPerHour = selectedProduct.MaxFLCDialogValues.StartsPerHour.Max;
            this.txtBxStartsPerHr.MaxLength = startsPerHour.ToString().Length;

            int stopTime = selectedProduct.MaxFLCDialogValues.StopTime.Max;
            this.txtBxStopTime.MaxLength = stopTime.ToString().Length;
        }

        /// <summary>
        /// Sets the initial starter values for the current product.
        /// </summary>
        private void SetInitialSelectModelValues(ProductRecord selectedProduct)
        {
            // Same defaults-and-last-value setup for the select model boxes. Each box is filled
            // from SelectModelDialogValues.
            int altitude = selectedProduct.SelectModelDialogValues.Altitude.Default;
            this.txtBxModelAltitude.Text = altitude.ToString();
            lastModelAltitude = this.txtBxModelAltitude.Text;

            int ambientTemp = selectedProduct.SelectModelDialogValues.AmbientTemp.Default;
            this.txtBxModelAmbientTemp.Text = ambientTemp.ToString();
            lastModelAmbientTemp = this.txtBxModelAmbientTemp.Text;

            int startCurrent = selectedProduct.SelectModelDialogValues.StartCurrent.Default;
            this.txtBxModelStartCrrnt.Text = startCurrent.ToString();
            lastModelStartCrrnt = this.txtBxModelStartCrrnt.Text;

            int startTime = selectedProduct.SelectModelDialogValues.StartTime.Default;
            this.txtBxModelStartTime.Text = startTime.ToString();
            lastModelStartTime = this.txtBxModelStartTime.Text;

            int startsPerHour = selectedProduct.SelectModelDialogValues.StartsPerHour.Default;
            this.txtBxModelStartsPerHr.Text = startsPerHour.ToString();
            lastModelStartsPerHr = this.txtBxModelStartsPerHr.Text;

            int stopTime = selectedProduct.SelectModelDialogValues.StopTime.Default;
            this.txtBxModelStopTime.Text = stopTime.ToString();
            lastModelStopTime = this.txtBxModelStopTime.Text;
        }

        /// <summary>
        /// Sets the max values for the character limit in the text boxes for select model tab.
        /// </summary>
        private void SetSelectModelTextboxChars(ProductRecord selectedProduct)
        {
            // Same digit-count limit for the select model boxes. The FLC box is not limited here.
            int altitude = selectedProduct.SelectModelDialogValues.Altitude.Max;
            this.txtBxModelAltitude.MaxLength = altitude.ToString().Length;

            int ambientTemp = selectedProduct.SelectModelDialogValues.AmbientTemp.Max;
            this.txtBxModelAmbientTemp.MaxLength = ambientTemp.ToString().Length;

            int startCurrent = selectedProduct.SelectModelDialogValues.StartCurrent.Max;
            this.txtBxModelStartCrrnt.MaxLength = startCurrent.ToString().Length;

            int startTime = selectedProduct.SelectModelDialogValues.StartTime.Max;
            this.txtBxModelStartTime.MaxLength = startTime.ToString().Length;

            int startsPerHour = selectedProduct.SelectModelDialogValues.StartsPerHour.Max;
            this.txtBxModelStartsPerHr.MaxLength = startsPerHour.ToString().Length;

            int stopTime = selectedProduct.SelectModelDialogValues.StopTime.Max;
            this.txtBxModelStopTime.MaxLength = stopTime.ToString().Length;
        }

        /// <summary>
        /// Examines the various parameters to determine the limits.
        /// </summary>
        /// <param name="selectedModel">Starter model currently being considered for selection.</param>
        /// <returns>The settable FLC.</returns>
        private double FindSettableFLC(ModelRecord selectedModel)
        {
            // Returns the lowest of five per-model limits; the thyristor limit is first raised by
            // scr_risk_factor percent. For example, bypass_overload_limit 800 gives 100, and
            // itsm_limit 400 with a 25 % risk factor gives 1.25 × 400 / 8 = 62.5. With busbar 90,
            // contactor 80 and ultimate 70, the result is 62.5.
            double busbarTest;
            double nssBypassTest;
            double thyristorTest;
            double contactorTest;
            double ultimateTest;
            double computedFLCLimitValue;
            busbarTest = selectedModel.busbar_carry_limit;
            nssBypassTest = selectedModel.bypass_overload_limit / 8.0; // the stored starter limits are given for a nominal flc of 8 amps. 
            thyristorTest = ((1 + (selectedModel.scr_risk_factor / 100.0)) * selectedModel.itsm_limit) / 8.0; // the stored starter limits are given for a nominal flc of 8 amps. 
            contactorTest = selectedModel.bypass_carry_limit;
            ultimateTest = selectedModel.max_allowed_flc_from_limits;
            computedFLCLimitValue = Math.Min(Math.Min(Math.Min(Math.Min(busbarTest, nssBypassTest), thyristorTest), contactorTest), ultimateTest);
            return computedFLCLimitValue;
        }

        /// <summary>
        /// Only after all values are set, calculate the two FLC values.
        /// </summary>
        private void CalculateMaxFLCResults()
        {
            // Works on the starter picked in cmbBxStarterModel. An internally bypassed starter is
            // always calculated as bypassed and its bypass box is hidden; otherwise the box is
            // shown and its check state is used.
            ModelRecord selectedModel = product.ModelList[cmbBxStarterModel.SelectedIndex];
            if (selectedModel.InternalBypass)
            {
                maxFLCStarterBypassed = true;
                MaxFLCBypassCheckBoxEnabled = false;
            }
            else
            {
                chkBxBypassed.Visible = true;
                maxFLCStarterBypassed = chkBxBypassed.Checked;
                MaxFLCBypassCheckBoxEnabled = true;
            }
            // The boxes are parsed without checks. Callers run this only after a Validating
            // handler accepted the text, after the constructor set the defaults, or after a tab
            // change copied text across.
            int startsPerHour = Convert.ToInt32(txtBxStartsPerHr.Text);
            double startCurrent = Convert.ToInt32(txtBxStartCurrent.Text);
            double ambientTemp = double.Parse(this.txtBxAmbTemp.Text);
            double startTime = Convert.ToDouble(txtBxStartTime.Text);
            double altitude = double.Parse(txtBxAltitude.Text);
            flcCalculator.Altitude = altitude;
            double stopTime;
            // A disabled stop time box, turned off through chkBxStopType, counts as a zero stop
            // time.
            if (txtBxStopTime.Enabled == true)
            {
                stopTime = Convert.ToDouble(txtBxStopTime.Text);
            }
            else
            {
                stopTime = 0.0;
            }
            int maximumDutyCycle = 3600;
            double startRatio = startCurrent / 100.0;
            bool validStartFreqVal = false;
            // Starts per hour is lowered when the start and stop times fill the hour, or leave no
            // more free seconds than there are starts. For example, 120 starts with a 30 s start
            // fills 3600 s and becomes 3600 / 30 - 1 = 119. The lowered value is written back into
            // the box.
            if (startsPerHour * (startTime + stopTime) >= maximumDutyCycle)
            {
                validStartFreqVal = true;
            }
            if (maximumDutyCycle - ((startTime + stopTime) * startsPerHour) <= startsPerHour)
            {
                validStartFreqVal = true;
            }
            // The corrected starts per hour is used for the calculation, the rest time included.
            if (validStartFreqVal)
            {
                WinStartMessage.ShowWarning(FileManager.GetString("dlg_invalid_params") + Environment.NewLine + FileManager.GetString("dlg_starts_perhour_change"));
                startsPerHour = (int)(maximumDutyCycle / (startTime + stopTime));
                startsPerHour = startsPerHour - 1;
                txtBxStartsPerHr.Text = startsPerHour.ToString();
            }
            double timeBetweenEvents = 0.0;
            // With a nonzero stop time, the idle time is split over two gaps per start. For
            // example, 10 starts with a 30 s start and a 20 s stop gives (3600 - 500) / 20 = 155
            // s. Otherwise there is one gap per start: (3600 - 300) / 10 = 330 s.
            if (txtBxStopTime.Enabled == true && double.Parse(txtBxStopTime.Text) != 0.0)
            {
                timeBetweenEvents = (maximumDutyCycle - startsPerHour * (startTime + stopTime)) / (startsPerHour * 2);
            }
            else
            {
                timeBetweenEvents = (maximumDutyCycle - startsPerHour * startTime) / startsPerHour;
            }
            flcCalculator.StartFrequency = Convert.ToDouble(startsPerHour);
            flcCalculator.AmbientTemp = ambientTemp;
            flcCalculator.Altitude = altitude;
            flcCalculator.Bypassed = maxFLCStarterBypassed;
            flcCalculator.StartCurrent = startCurrent;
            flcCalculator.StartRatio = startRatio;
            flcCalculator.StartTime = startTime;
            flcCalculator.StopTime = stopTime;
            // The names of all models are passed to the calculator along with the selected model's
            // data.
            List<String> starterList = new List<string>();
            ModelRecord[] modelList = product.ModelList;
            ModelRecord starter;
            for (int i = 0; i < modelList.Length; i++)
            {
                starter = modelList[i];
                starterList.Add(starter.ModelName);
            }
            int tabNumber = 0;
            // This tab passes the model's max_current and tab number 0; the select model routines
            // pass the typed FLC and 1. The result is capped below before it is shown.
            double calcResult = flcCalculator.calc_max_flc_lv2012(selectedModel.ref_power, startTime, stopTime, timeBetweenEvents, startCurrent / 100.0,
                                                                 selectedModel.stop_scale_factor, ambientTemp, selectedModel.rthjc, selectedModel.cthjc,
                                                                 selectedModel.rthch, selectedModel.cthch, selectedModel.rthha, selectedModel.cthha,
                                                                 selectedModel.vto, selectedModel.rt, selectedModel.tj, selectedModel.adjust_ratio,
                                                                 selectedModel.dtlimit, selectedModel.dtjmax, 0.0, 0.0,
                                                                 selectedModel.max_current, true, this.cmbBxStarterModel.SelectedItem.ToString(),
                                                                 selectedModel.max_allowed_flc_from_limits, Convert.ToInt32(this.txtBxStartsPerHr.Text), tabNumber,
                                                                 starterList);
            // Inside delta applies only when the box is checked and the model is six-wire. The
            // inline value is capped, then multiplied by 1.5, so 100 shows as "150.0". The IEC
            // rating is taken from the capped inline value.
            if (chkBxInsideDelta.Checked && selectedModel.SixWire)
            {
                flcCalculator.InsideDeltaChecked = true;
                this.lblInlineFLCResult.Text = "N/A";
                this.lblInlineFLCResult.Enabled = false;

                this.lblInsideDeltaFLC.Enabled = true;
                if (calcResult > FindSettableFLC(selectedModel))
                {
                    calcResult = FindSettableFLC(selectedModel);
                }
                this.lblInsideDeltaFLC.Text = (calcResult * (3.0 / 2.0)).ToString("F1");

                flcCalculator.SixWire = true;
                this.lblIEC947Result.Text = flcCalculator.GetIECResult(calcResult);
            }
            else
            {
                flcCalculator.InsideDeltaChecked = false;
                // The inline result is capped at FindSettableFLC; for example, a calculated 120
                // with a settable limit of 95 shows "95.0", and the IEC rating uses 95.
                if (calcResult > FindSettableFLC(selectedModel))
                {
                    this.lblInlineFLCResult.Text = FindSettableFLC(selectedModel).ToString("F1");
                    this.lblIEC947Result.Text = flcCalculator.GetIECResult(FindSettableFLC(selectedModel));
                }
                else
                {
                    this.lblInlineFLCResult.Text = calcResult.ToString("F1");
                    this.lblIEC947Result.Text = flcCalculator.GetIECResult(calcResult);
                }
                this.lblInsideDeltaFLC.Text = "N/A";
                this.lblInlineFLCResult.Enabled = true;
                this.lblInsideDeltaFLC.Enabled = false;
                flcCalculator.SixWire = false;
            }
            // The power figure is read after the call, so it reflects the calculation just made.
            this.lblPowerResult.Text = flcCalculator.PowerResult.ToString("F1");
        }

        private void FindModel()
        {
            ModelRecord modelResult = null;
            // The first search always assumes a bypassed connection. SixWire and the numeric
            // inputs come straight from the select model boxes.
            modelFinder.Bypassed = true;
            modelFinder.SixWire = this.chkBxModelInsideDelta.Checked;
            modelFinder.Altitude = Convert.ToInt32(this.txtBxModelAltitude.Text);
            modelFinder.AmbientTemp = Convert.ToInt32(this.txtBxModelAmbientTemp.Text);

            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.NumberDecimalSeparator = GetDecimalSeparator();

            // The FLC box uses GetDecimalSeparator's separator, so it is parsed with a matching
            // NumberFormatInfo. For example, "42.3" becomes 42.25 after the subtraction.
            double modelFLC = double.Parse(this.txtBxModelFLC.Text, nfi);
            modelFLC = modelFLC - 0.05; //we are only getting 1 decimal place, so this step make sure we are truncating the decimal part
            modelFinder.FLC = modelFLC;

            modelFinder.StartCurrent = Convert.ToInt32(this.txtBxModelStartCrrnt.Text);
            modelFinder.StartsPerHour = Convert.ToInt32(this.txtBxModelStartsPerHr.Text);
            modelFinder.StartTime = Convert.ToInt32(this.txtBxModelStartTime.Text);
            modelFinder.StopTime = Convert.ToInt32(this.txtBxModelStopTime.Text);
            
            // Same idle-time split as CalculateMaxFLCResults: two gaps per start when a stop time
            // is set, one otherwise.
            if (txtBxModelStopTime.Enabled == true && double.Parse(txtBxModelStopTime.Text) != 0.0)
            {
                modelFinder.TimeBetweenEvents = (3600 - modelFinder.StartsPerHour * (modelFinder.StartTime + modelFinder.StopTime)) / (modelFinder.StartsPerHour * 2);
            }
            else
            {
                modelFinder.TimeBetweenEvents = (3600 - modelFinder.StartsPerHour * modelFinder.StartTime) / modelFinder.StartsPerHour;
            }
            // CheckModelResult aligns the bypass box with the found model before the second search
            // is considered.
            modelResult = modelFinder.FindModel();
            this.CheckModelResult(modelResult);
            // If the bypass box is still enabled, the user may choose, so the search runs again
            // with that choice, and the second result is the one shown.
            if (modelResult != null && this.chkBxModelBypassed.Enabled == true)
            {
                // Ignore the bypassed state of the modelResult when setting the state of the checkbox.
                this.ignoreModelBypassEvent = true;
                this.chkBxModelBypassed.Checked = this.userBypassFlagChecked;
                this.ignoreModelBypassEvent = false;
                modelFinder.Bypassed = this.userBypassFlagChecked;
                modelResult = modelFinder.FindModel();
                this.CheckModelResult(modelResult);
            }
            // A failed search shows the translated no-model text in red. Any change of this text
            // raises lblModelResult_TextChanged, which refreshes the power figure.
            if (modelResult != null)
            {
                this.lblModelResult.Text = modelResult.ModelName;
                this.lblModelResult.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                this.lblModelResult.Text = FileManager.GetString("dlg_no_model");
                this.lblModelResult.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Keeps chkBxModelBypassed in line with the last search, with ignoreModelBypassEvent set
        /// so its handler does not react.
        /// </summary>
        private void CheckModelResult(ModelRecord modelResult)
        {
            if (modelResult != null)
            {
                // A bypassed search that returns an internally bypassed model ticks the box. A
                // non-bypassed search clears it. A bypassed search that returns a model without
                // internal bypass leaves it as it is.
                if (this.modelFinder.Bypassed == true)
                {
                    if (modelResult.InternalBypass == true)
                    {
                        this.ignoreModelBypassEvent = true;
                        this.chkBxModelBypassed.Checked = true;
                        this.ignoreModelBypassEvent = false;
                    }
                }
                else
                {
                    this.ignoreModelBypassEvent = true;
                    this.chkBxModelBypassed.Checked = false;
                    this.ignoreModelBypassEvent = false;
                }
                // The box is locked while an internally bypassed model comes from a bypassed
                // search. Otherwise it is unlocked, but only when some model lacks an internal
                // bypass. A null result changes nothing.
                if (modelResult.InternalBypass && this.modelFinder.Bypassed)
                {
                    this.chkBxModelBypassed.Enabled = false;
                }
                else if (this.bypassedModelAvailable)
                {
                    this.chkBxModelBypassed.Enabled = true;
                }
            }
        }

        #endregion Helper Methods

        #region properties
        /// <summary>
        /// The setter only shows or hides the max FLC tab's bypass box, and there is no getter. The
        /// select model routines also call it, so that box's visibility can follow the model found
        /// on the other tab.
        /// </summary>
        private bool MaxFLCBypassCheckBoxEnabled
        {
            set
            {
                // Manage the visibility of the bypassed control.
                if (value == true)
                {
                    this.chkBxBypassed.Visible = true;
                }
                else
                {
                    this.chkBxBypassed.Visible = false;
                }
            }
        }

        /// <summary>
        /// The Validating handlers read it to decide whether to step focus back after a rejected
        /// entry.
        /// </summary>
        private System.Windows.Forms.Keys ValidateKey
        {
            get { return this.validateKey; }
            set { this.validateKey = value; }
        }
        #endregion properties

        #region Initialize Methods
        /// <summary>
        /// This method sets up the dialog layout and assigns event handlers to specific controls.
        /// </summary>

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalcSelectDialog));
            this.btnClose = new System.Windows.Forms.Button();
            this.tabCntrlStarter = new System.Windows.Forms.TabControl();
            this.tabAbout = new System.Windows.Forms.TabPage();
            this.pictureBoxProductImage = new System.Windows.Forms.PictureBox();
            this.tabCalcMaxFLC = new System.Windows.Forms.TabPage();
            this.grpBxResults = new System.Windows.Forms.GroupBox();
            this.lblWatts = new System.Windows.Forms.Label();
            this.lblAmps2 = new System.Windows.Forms.Label();
            this.lblAmps = new System.Windows.Forms.Label();
            this.lblPowerResult = new System.Windows.Forms.Label();
            this.lblPower = new System.Windows.Forms.Label();
            this.lblIEC947Result = new System.Windows.Forms.Label();
            this.lblInsideDeltaFLC = new System.Windows.Forms.Label();
            this.lblInlineFLCResult = new System.Windows.Forms.Label();
            this.lblIEC947 = new System.Windows.Forms.Label();
            this.lblInsideDelta = new System.Windows.Forms.Label();
            this.lblInline = new System.Windows.Forms.Label();
            this.grpBxAppParams = new System.Windows.Forms.GroupBox();
            this.chkBxStopType = new System.Windows.Forms.CheckBox();
            this.lblSelectAppMaxFLC = new System.Windows.Forms.Label();
            this.comboBoxMaxFLCApplications = new System.Windows.Forms.ComboBox();
            this.lblM = new System.Windows.Forms.Label();
            this.lblPerc = new System.Windows.Forms.Label();
            this.lblDegC = new System.Windows.Forms.Label();
            this.lblSec2 = new System.Windows.Forms.Label();
            this.lblSec = new System.Windows.Forms.Label();
            this.chkBxInsideDelta = new System.Windows.Forms.CheckBox();
            this.chkBxBypassed = new System.Windows.Forms.CheckBox();
            this.txtBxAltitude = new System.Windows.Forms.TextBox();
            this.txtBxStartCurrent = new System.Windows.Forms.TextBox();
            this.lblAltitude = new System.Windows.Forms.Label();
            this.lblStartCurrent = new System.Windows.Forms.Label();
            this.txtBxAmbTemp = new System.Windows.Forms.TextBox();
            this.txtBxStopTime = new System.Windows.Forms.TextBox();
            this.txtBxStartTime = new System.Windows.Forms.TextBox();
            this.txtBxStartsPerHr = new System.Windows.Forms.TextBox();
            this.lblAmbTemp = new System.Windows.Forms.Label();
            this.lblStopTime = new System.Windows.Forms.Label();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.lblStartsPerHr = new System.Windows.Forms.Label();
            this.grpBxModel = new System.Windows.Forms.GroupBox();
            this.lblVoltage = new System.Windows.Forms.Label();
            this.comboBoxVoltages = new System.Windows.Forms.ComboBox();
            this.cmbBxStarterModel = new System.Windows.Forms.ComboBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.tabSelectModel = new System.Windows.Forms.TabPage();
            this.grpBxModelResult = new System.Windows.Forms.GroupBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.cmbSelectModelName = new System.Windows.Forms.ComboBox();
            this.lblModelResult = new System.Windows.Forms.Label();
            this.lblModelType = new System.Windows.Forms.Label();
            this.grpBxParameters = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPowerDissipatedSetFLC = new System.Windows.Forms.TextBox();
            this.chkBxModelStopType = new System.Windows.Forms.CheckBox();
            this.lblVoltageSelectModel = new System.Windows.Forms.Label();
            this.comboBoxVoltagesSelectModel = new System.Windows.Forms.ComboBox();
            this.comboBoxApplications = new System.Windows.Forms.ComboBox();
            this.lblSelectApplication = new System.Windows.Forms.Label();
            this.chkBxModelInsideDelta = new System.Windows.Forms.CheckBox();
            this.chkBxModelBypassed = new System.Windows.Forms.CheckBox();
            this.lblModelMeters = new System.Windows.Forms.Label();
            this.lblModelPerc = new System.Windows.Forms.Label();
            this.lblModelDegC = new System.Windows.Forms.Label();
            this.lblModelSeconds2 = new System.Windows.Forms.Label();
            this.lblModelSeconds = new System.Windows.Forms.Label();
            this.lblModelAltitude = new System.Windows.Forms.Label();
            this.txtBxModelAltitude = new System.Windows.Forms.TextBox();
            this.lblModelStartCrrnt = new System.Windows.Forms.Label();
            this.txtBxModelStartCrrnt = new System.Windows.Forms.TextBox();
            this.lblAmbientTemp = new System.Windows.Forms.Label();
            this.txtBxModelAmbientTemp = new System.Windows.Forms.TextBox();
            this.lblModelStopTime = new System.Windows.Forms.Label();
            this.txtBxModelStopTime = new System.Windows.Forms.TextBox();
            this.lblModelStartTime = new System.Windows.Forms.Label();
            this.txtBxModelStartTime = new System.Windows.Forms.TextBox();
            this.lblModelStartsPerHr = new System.Windows.Forms.Label();
            this.txtBxModelStartsPerHr = new System.Windows.Forms.TextBox();
            this.lblAmps3 = new System.Windows.Forms.Label();
            this.txtBxModelFLC = new System.Windows.Forms.TextBox();
            this.lblMotorFLC = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.toolTipButtons = new System.Windows.Forms.ToolTip(this.components);
            this.btnCalculatePDSetFLC = new System.Windows.Forms.Button();
            this.tabCntrlStarter.SuspendLayout();
            this.tabAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProductImage)).BeginInit();
            this.tabCalcMaxFLC.SuspendLayout();
            this.grpBxResults.SuspendLayout();
            this.grpBxAppParams.SuspendLayout();
            this.grpBxModel.SuspendLayout();
            this.tabSelectModel.SuspendLayout();
            this.grpBxModelResult.SuspendLayout();
            this.grpBxParameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tabCntrlStarter
            // 
            this.tabCntrlStarter.Controls.Add(this.tabAbout);
            this.tabCntrlStarter.Controls.Add(this.tabCalcMaxFLC);
            this.tabCntrlStarter.Controls.Add(this.tabSelectModel);
            resources.ApplyResources(this.tabCntrlStarter, "tabCntrlStarter");
            this.tabCntrlStarter.Name = "tabCntrlStarter";
            this.tabCntrlStarter.SelectedIndex = 0;
            this.tabCntrlStarter.SelectedIndexChanged += new System.EventHandler(this.tabCntrlStarter_SelectedIndexChanged);
            this.tabCntrlStarter.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // tabAbout
            // 
            this.tabAbout.BackColor = System.Drawing.Color.White;
            this.tabAbout.Controls.Add(this.pictureBoxProductImage);
            resources.ApplyResources(this.tabAbout, "tabAbout");
            this.tabAbout.Name = "tabAbout";
            this.tabAbout.Enter += new System.EventHandler(this.tabAbout_Enter);
            // 
            // pictureBoxProductImage
            // 
            resources.ApplyResources(this.pictureBoxProductImage, "pictureBoxProductImage");
            this.pictureBoxProductImage.Name = "pictureBoxProductImage";
            this.pictureBoxProductImage.TabStop = false;
            // 
            // tabCalcMaxFLC
            // 
            this.tabCalcMaxFLC.BackColor = System.Drawing.SystemColors.Control;
            this.tabCalcMaxFLC.Controls.Add(this.grpBxResults);
            this.tabCalcMaxFLC.Controls.Add(this.grpBxAppParams);
            this.tabCalcMaxFLC.Controls.Add(this.grpBxModel);
            resources.ApplyResources(this.tabCalcMaxFLC, "tabCalcMaxFLC");
            this.tabCalcMaxFLC.Name = "tabCalcMaxFLC";
            this.tabCalcMaxFLC.Click += new System.EventHandler(this.Mouse_Click);
            this.tabCalcMaxFLC.Enter += new System.EventHandler(this.tabCalcMaxFLC_Enter);
            // 
            // grpBxResults
            // 
            this.grpBxResults.Controls.Add(this.lblWatts);
            this.grpBxResults.Controls.Add(this.lblAmps2);
            this.grpBxResults.Controls.Add(this.lblAmps);
            this.grpBxResults.Controls.Add(this.lblPowerResult);
            this.grpBxResults.Controls.Add(this.lblPower);
            this.grpBxResults.Controls.Add(this.lblIEC947Result);
            this.grpBxResults.Controls.Add(this.lblInsideDeltaFLC);
            this.grpBxResults.Controls.Add(this.lblInlineFLCResult);
            this.grpBxResults.Controls.Add(this.lblIEC947);
            this.grpBxResults.Controls.Add(this.lblInsideDelta);
            this.grpBxResults.Controls.Add(this.lblInline);
            resources.ApplyResources(this.grpBxResults, "grpBxResults");
            this.grpBxResults.Name = "grpBxResults";
            this.grpBxResults.TabStop = false;
            this.grpBxResults.MouseCaptureChanged += new System.EventHandler(this.Mouse_Click);
            // 
            // lblWatts
            // 
            resources.ApplyResources(this.lblWatts, "lblWatts");
            this.lblWatts.Name = "lblWatts";
            this.lblWatts.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblAmps2
            // 
            resources.ApplyResources(this.lblAmps2, "lblAmps2");
            this.lblAmps2.Name = "lblAmps2";
            // 
            // lblAmps
            // 
            resources.ApplyResources(this.lblAmps, "lblAmps");
            this.lblAmps.Name = "lblAmps";
            // 
            // lblPowerResult
            // 
            this.lblPowerResult.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblPowerResult, "lblPowerResult");
            this.lblPowerResult.Name = "lblPowerResult";
            this.lblPowerResult.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblPower
            // 
            resources.ApplyResources(this.lblPower, "lblPower");
            this.lblPower.Name = "lblPower";
            this.lblPower.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblIEC947Result
            // 
            this.lblIEC947Result.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblIEC947Result, "lblIEC947Result");
            this.lblIEC947Result.Name = "lblIEC947Result";
            this.lblIEC947Result.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblInsideDeltaFLC
            // 
            this.lblInsideDeltaFLC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblInsideDeltaFLC, "lblInsideDeltaFLC");
            this.lblInsideDeltaFLC.Name = "lblInsideDeltaFLC";
            this.lblInsideDeltaFLC.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblInlineFLCResult
            // 
            this.lblInlineFLCResult.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblInlineFLCResult, "lblInlineFLCResult");
            this.lblInlineFLCResult.Name = "lblInlineFLCResult";
            this.lblInlineFLCResult.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblIEC947
            // 
            resources.ApplyResources(this.lblIEC947, "lblIEC947");
            this.lblIEC947.Name = "lblIEC947";
            this.lblIEC947.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblInsideDelta
            // 
            resources.ApplyResources(this.lblInsideDelta, "lblInsideDelta");
            this.lblInsideDelta.Name = "lblInsideDelta";
            this.lblInsideDelta.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblInline
            // 
            resources.ApplyResources(this.lblInline, "lblInline");
            this.lblInline.Name = "lblInline";
            this.lblInline.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // grpBxAppParams
            // 
            this.grpBxAppParams.Controls.Add(this.chkBxStopType);
            this.grpBxAppParams.Controls.Add(this.lblSelectAppMaxFLC);
            this.grpBxAppParams.Controls.Add(this.comboBoxMaxFLCApplications);
            this.grpBxAppParams.Controls.Add(this.lblM);
            this.grpBxAppParams.Controls.Add(this.lblPerc);
            this.grpBxAppParams.Controls.Add(this.lblDegC);
            this.grpBxAppParams.Controls.Add(this.lblSec2);
            this.grpBxAppParams.Controls.Add(this.lblSec);
            this.grpBxAppParams.Controls.Add(this.chkBxInsideDelta);
            this.grpBxAppParams.Controls.Add(this.chkBxBypassed);
            this.grpBxAppParams.Controls.Add(this.txtBxAltitude);
            this.grpBxAppParams.Controls.Add(this.txtBxStartCurrent);
            this.grpBxAppParams.Controls.Add(this.lblAltitude);
            this.grpBxAppParams.Controls.Add(this.lblStartCurrent);
            this.grpBxAppParams.Controls.Add(this.txtBxAmbTemp);
            this.grpBxAppParams.Controls.Add(this.txtBxStopTime);
            this.grpBxAppParams.Controls.Add(this.txtBxStartTime);
            this.grpBxAppParams.Controls.Add(this.txtBxStartsPerHr);
            this.grpBxAppParams.Controls.Add(this.lblAmbTemp);
            this.grpBxAppParams.Controls.Add(this.lblStopTime);
            this.grpBxAppParams.Controls.Add(this.lblStartTime);
            this.grpBxAppParams.Controls.Add(this.lblStartsPerHr);
            resources.ApplyResources(this.grpBxAppParams, "grpBxAppParams");
            this.grpBxAppParams.Name = "grpBxAppParams";
            this.grpBxAppParams.TabStop = false;
            this.grpBxAppParams.MouseCaptureChanged += new System.EventHandler(this.Mouse_Click);
            // 
            // chkBxStopType
            // 
            resources.ApplyResources(this.chkBxStopType, "chkBxStopType");
            this.chkBxStopType.Name = "chkBxStopType";
            this.chkBxStopType.UseVisualStyleBackColor = true;
            this.chkBxStopType.CheckedChanged += new System.EventHandler(this.chkBxStopType_CheckedChanged);
            this.chkBxStopType.Leave += new System.EventHandler(this.chkBxStopType_Leave);
            // 
            // lblSelectAppMaxFLC
            // 
            resources.ApplyResources(this.lblSelectAppMaxFLC, "lblSelectAppMaxFLC");
            this.lblSelectAppMaxFLC.Name = "lblSelectAppMaxFLC";
            // 
            // comboBoxMaxFLCApplications
            // 
            this.comboBoxMaxFLCApplications.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMaxFLCApplications.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMaxFLCApplications, "comboBoxMaxFLCApplications");
            this.comboBoxMaxFLCApplications.Name = "comboBoxMaxFLCApplications";
            this.comboBoxMaxFLCApplications.SelectedIndexChanged += new System.EventHandler(this.comboBoxMaxFLCApplications_SelectedIndexChanged);
            this.comboBoxMaxFLCApplications.Click += new System.EventHandler(this.comboBoxMaxFLCApplications_Click);
            // 
            // lblM
            // 
            resources.ApplyResources(this.lblM, "lblM");
            this.lblM.Name = "lblM";
            this.lblM.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblPerc
            // 
            resources.ApplyResources(this.lblPerc, "lblPerc");
            this.lblPerc.Name = "lblPerc";
            this.lblPerc.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblDegC
            // 
            resources.ApplyResources(this.lblDegC, "lblDegC");
            this.lblDegC.Name = "lblDegC";
            this.lblDegC.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblSec2
            // 
            resources.ApplyResources(this.lblSec2, "lblSec2");
            this.lblSec2.Name = "lblSec2";
            this.lblSec2.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblSec
            // 
            resources.ApplyResources(this.lblSec, "lblSec");
            this.lblSec.Name = "lblSec";
            this.lblSec.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // chkBxInsideDelta
            // 
            resources.ApplyResources(this.chkBxInsideDelta, "chkBxInsideDelta");
            // 
            // chkBxInsideDelta
            // 
            this.chkBxInsideDelta.Name = "chkBxInsideDelta";
            this.chkBxInsideDelta.UseVisualStyleBackColor = true;
            this.chkBxInsideDelta.CheckedChanged += new System.EventHandler(this.chkBxInsideDelta_CheckedChanged);
            this.chkBxInsideDelta.Leave += new System.EventHandler(this.chkBxInsideDelta_Leave);
            // 
            // chkBxBypassed
            // 
            resources.ApplyResources(this.chkBxBypassed, "chkBxBypassed");
            // 
            // chkBxBypassed
            // 
            this.chkBxBypassed.Name = "chkBxBypassed";
            this.chkBxBypassed.UseVisualStyleBackColor = true;
            this.chkBxBypassed.CheckedChanged += new System.EventHandler(this.chkBxBypassed_CheckedChanged);
            // 
            // txtBxAltitude
            // 
            resources.ApplyResources(this.txtBxAltitude, "txtBxAltitude");
            this.txtBxAltitude.Name = "txtBxAltitude";
            this.txtBxAltitude.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxAltitude.Validated += new System.EventHandler(this.txtBxAltitude_Validated);
            this.txtBxAltitude.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxAltitude_Validating);
            // 
            // txtBxStartCurrent
            // 
            resources.ApplyResources(this.txtBxStartCurrent, "txtBxStartCurrent");
            this.txtBxStartCurrent.Name = "txtBxStartCurrent";
            this.txtBxStartCurrent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxStartCurrent.Leave += new System.EventHandler(this.txtBxStartCurrent_Leave);
            this.txtBxStartCurrent.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxStartCurrent_Validating);
            // 
            // lblAltitude
            // 
            resources.ApplyResources(this.lblAltitude, "lblAltitude");
            this.lblAltitude.Name = "lblAltitude";
            this.lblAltitude.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblStartCurrent
            // 
            resources.ApplyResources(this.lblStartCurrent, "lblStartCurrent");
            this.lblStartCurrent.Name = "lblStartCurrent";
            this.lblStartCurrent.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // txtBxAmbTemp
            // 
            resources.ApplyResources(this.txtBxAmbTemp, "txtBxAmbTemp");
            this.txtBxAmbTemp.Name = "txtBxAmbTemp";
            this.txtBxAmbTemp.TextChanged += new System.EventHandler(this.txtBxAmbTemp_TextChanged);
            this.txtBxAmbTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxAmbTemp.Validated += new System.EventHandler(this.txtBxAmbTemp_Validated);
            this.txtBxAmbTemp.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxAmbTemp_Validating);
            // 
            // txtBxStopTime
            // 
            resources.ApplyResources(this.txtBxStopTime, "txtBxStopTime");
            this.txtBxStopTime.Name = "txtBxStopTime";
            this.txtBxStopTime.TextChanged += new System.EventHandler(this.txtBxStopTime_TextChanged);
            this.txtBxStopTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxStopTime.Leave += new System.EventHandler(this.txtBxStopTime_Leave);
            this.txtBxStopTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxStopTime_Validating);
            // 
            // txtBxStartTime
            // 
            resources.ApplyResources(this.txtBxStartTime, "txtBxStartTime");
            this.txtBxStartTime.Name = "txtBxStartTime";
            this.txtBxStartTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxStartTime.Leave += new System.EventHandler(this.txtBxStartTime_Leave);
            this.txtBxStartTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxStartTime_Validating);
            // 
            // txtBxStartsPerHr
            // 
            resources.ApplyResources(this.txtBxStartsPerHr, "txtBxStartsPerHr");
            this.txtBxStartsPerHr.Name = "txtBxStartsPerHr";
            this.txtBxStartsPerHr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxStartsPerHr.Leave += new System.EventHandler(this.txtBxStartsPerHr_Leave);
            this.txtBxStartsPerHr.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxStartsPerHr_Validating);
            // 
            // lblAmbTemp
            // 
            resources.ApplyResources(this.lblAmbTemp, "lblAmbTemp");
            this.lblAmbTemp.Name = "lblAmbTemp";
            this.lblAmbTemp.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblStopTime
            // 
            resources.ApplyResources(this.lblStopTime, "lblStopTime");
            this.lblStopTime.Name = "lblStopTime";
            this.lblStopTime.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblStartTime
            // 
            resources.ApplyResources(this.lblStartTime, "lblStartTime");
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblStartsPerHr
            // 
            resources.ApplyResources(this.lblStartsPerHr, "lblStartsPerHr");
            this.lblStartsPerHr.Name = "lblStartsPerHr";
            this.lblStartsPerHr.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // grpBxModel
            // 
            this.grpBxModel.Controls.Add(this.lblVoltage);
            this.grpBxModel.Controls.Add(this.comboBoxVoltages);
            this.grpBxModel.Controls.Add(this.cmbBxStarterModel);
            this.grpBxModel.Controls.Add(this.lblModel);
            resources.ApplyResources(this.grpBxModel, "grpBxModel");
            this.grpBxModel.Name = "grpBxModel";
            this.grpBxModel.TabStop = false;
            this.grpBxModel.MouseCaptureChanged += new System.EventHandler(this.Mouse_Click);
            // 
            // lblVoltage
            // 
            resources.ApplyResources(this.lblVoltage, "lblVoltage");
            this.lblVoltage.Name = "lblVoltage";
            // 
            // comboBoxVoltages
            // 
            this.comboBoxVoltages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVoltages.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxVoltages, "comboBoxVoltages");
            this.comboBoxVoltages.Name = "comboBoxVoltages";
            this.comboBoxVoltages.SelectedIndexChanged += new System.EventHandler(this.cmbMaxFLCVoltage_SelectedIndexChanged);
            // 
            // cmbBxStarterModel
            // 
            this.cmbBxStarterModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxStarterModel.FormattingEnabled = true;
            resources.ApplyResources(this.cmbBxStarterModel, "cmbBxStarterModel");
            this.cmbBxStarterModel.Name = "cmbBxStarterModel";
            this.cmbBxStarterModel.SelectedIndexChanged += new System.EventHandler(this.cmbBxStarterModel_SelectedIndexChanged);
            // 
            // lblModel
            // 
            resources.ApplyResources(this.lblModel, "lblModel");
            this.lblModel.Name = "lblModel";
            // 
            // tabSelectModel
            // 
            this.tabSelectModel.BackColor = System.Drawing.SystemColors.Control;
            this.tabSelectModel.Controls.Add(this.grpBxModelResult);
            this.tabSelectModel.Controls.Add(this.grpBxParameters);
            resources.ApplyResources(this.tabSelectModel, "tabSelectModel");
            this.tabSelectModel.Name = "tabSelectModel";
            this.tabSelectModel.Click += new System.EventHandler(this.Mouse_Click);
            this.tabSelectModel.Enter += new System.EventHandler(this.tabSelectModel_Enter);
            // 
            // grpBxModelResult
            // 
            this.grpBxModelResult.Controls.Add(this.lblMessage);
            this.grpBxModelResult.Controls.Add(this.cmbSelectModelName);
            this.grpBxModelResult.Controls.Add(this.lblModelResult);
            this.grpBxModelResult.Controls.Add(this.lblModelType);
            resources.ApplyResources(this.grpBxModelResult, "grpBxModelResult");
            this.grpBxModelResult.Name = "grpBxModelResult";
            this.grpBxModelResult.TabStop = false;
            this.grpBxModelResult.MouseCaptureChanged += new System.EventHandler(this.Mouse_Click);
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.Name = "lblMessage";
            // 
            // cmbSelectModelName
            // 
            this.cmbSelectModelName.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSelectModelName, "cmbSelectModelName");
            this.cmbSelectModelName.Name = "cmbSelectModelName";
            // 
            // lblModelResult
            // 
            this.lblModelResult.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblModelResult, "lblModelResult");
            this.lblModelResult.Name = "lblModelResult";
            this.lblModelResult.TextChanged += new System.EventHandler(this.lblModelResult_TextChanged);
            this.lblModelResult.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblModelType
            // 
            resources.ApplyResources(this.lblModelType, "lblModelType");
            this.lblModelType.Name = "lblModelType";
            this.lblModelType.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // grpBxParameters
            // 
            this.grpBxParameters.Controls.Add(this.label2);
            this.grpBxParameters.Controls.Add(this.label1);
            this.grpBxParameters.Controls.Add(this.txtPowerDissipatedSetFLC);
            this.grpBxParameters.Controls.Add(this.chkBxModelStopType);
            this.grpBxParameters.Controls.Add(this.lblVoltageSelectModel);
            this.grpBxParameters.Controls.Add(this.comboBoxVoltagesSelectModel);
            this.grpBxParameters.Controls.Add(this.comboBoxApplications);
            this.grpBxParameters.Controls.Add(this.lblSelectApplication);
            this.grpBxParameters.Controls.Add(this.chkBxModelInsideDelta);
            this.grpBxParameters.Controls.Add(this.chkBxModelBypassed);
            this.grpBxParameters.Controls.Add(this.lblModelMeters);
            this.grpBxParameters.Controls.Add(this.lblModelPerc);
            this.grpBxParameters.Controls.Add(this.lblModelDegC);
            this.grpBxParameters.Controls.Add(this.lblModelSeconds2);
            this.grpBxParameters.Controls.Add(this.lblModelSeconds);
            this.grpBxParameters.Controls.Add(this.lblModelAltitude);
            this.grpBxParameters.Controls.Add(this.txtBxModelAltitude);
            this.grpBxParameters.Controls.Add(this.lblModelStartCrrnt);
            this.grpBxParameters.Controls.Add(this.txtBxModelStartCrrnt);
            this.grpBxParameters.Controls.Add(this.lblAmbientTemp);
            this.grpBxParameters.Controls.Add(this.txtBxModelAmbientTemp);
            this.grpBxParameters.Controls.Add(this.lblModelStopTime);
            this.grpBxParameters.Controls.Add(this.txtBxModelStopTime);
            this.grpBxParameters.Controls.Add(this.lblModelStartTime);
            this.grpBxParameters.Controls.Add(this.txtBxModelStartTime);
            this.grpBxParameters.Controls.Add(this.lblModelStartsPerHr);
            this.grpBxParameters.Controls.Add(this.txtBxModelStartsPerHr);
            this.grpBxParameters.Controls.Add(this.lblAmps3);
            this.grpBxParameters.Controls.Add(this.txtBxModelFLC);
            this.grpBxParameters.Controls.Add(this.lblMotorFLC);
            resources.ApplyResources(this.grpBxParameters, "grpBxParameters");
            this.grpBxParameters.Name = "grpBxParameters";
            this.grpBxParameters.TabStop = false;
            this.grpBxParameters.MouseCaptureChanged += new System.EventHandler(this.Mouse_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtPowerDissipatedSetFLC
            // 
            resources.ApplyResources(this.txtPowerDissipatedSetFLC, "txtPowerDissipatedSetFLC");
            this.txtPowerDissipatedSetFLC.Name = "txtPowerDissipatedSetFLC";
            this.txtPowerDissipatedSetFLC.ReadOnly = true;
            // 
            // chkBxModelStopType
            // 
            resources.ApplyResources(this.chkBxModelStopType, "chkBxModelStopType");
            this.chkBxModelStopType.Name = "chkBxModelStopType";
            this.chkBxModelStopType.UseVisualStyleBackColor = true;
            this.chkBxModelStopType.CheckedChanged += new System.EventHandler(this.chkBxModelStopType_CheckedChanged);
            this.chkBxModelStopType.Leave += new System.EventHandler(this.chkBxModelStopType_Leave);
            // 
            // lblVoltageSelectModel
            // 
            resources.ApplyResources(this.lblVoltageSelectModel, "lblVoltageSelectModel");
            this.lblVoltageSelectModel.Name = "lblVoltageSelectModel";
            // 
            // comboBoxVoltagesSelectModel
            // 
            this.comboBoxVoltagesSelectModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVoltagesSelectModel.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxVoltagesSelectModel, "comboBoxVoltagesSelectModel");
            this.comboBoxVoltagesSelectModel.Name = "comboBoxVoltagesSelectModel";
            this.comboBoxVoltagesSelectModel.SelectedIndexChanged += new System.EventHandler(this.cmbSelectModelVoltage_SelectedIndexChanged);
            // 
            // comboBoxApplications
            // 
            this.comboBoxApplications.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxApplications.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxApplications, "comboBoxApplications");
            this.comboBoxApplications.Name = "comboBoxApplications";
            this.comboBoxApplications.SelectedIndexChanged += new System.EventHandler(this.comboBoxApplications_SelectedIndexChanged);
            this.comboBoxApplications.Click += new System.EventHandler(this.comboBoxApplications_Click);
            // 
            // lblSelectApplication
            // 
            resources.ApplyResources(this.lblSelectApplication, "lblSelectApplication");
            this.lblSelectApplication.Name = "lblSelectApplication";
            // 
            // chkBxModelInsideDelta
            // 
            resources.ApplyResources(this.chkBxModelInsideDelta, "chkBxModelInsideDelta");
            // 
            // chkBxModelInsideDelta
            // 
            this.chkBxModelInsideDelta.Name = "chkBxModelInsideDelta";
            this.chkBxModelInsideDelta.UseVisualStyleBackColor = true;
            this.chkBxModelInsideDelta.CheckedChanged += new System.EventHandler(this.chkBxModelInsideDelta_CheckedChanged);
            this.chkBxModelInsideDelta.Leave += new System.EventHandler(this.chkBxModelInsideDelta_Leave);
            // 
            // chkBxModelBypassed
            // 
            resources.ApplyResources(this.chkBxModelBypassed, "chkBxModelBypassed");
            // 
            // chkBxModelBypassed
            // 
            this.chkBxModelBypassed.Name = "chkBxModelBypassed";
            this.chkBxModelBypassed.UseVisualStyleBackColor = true;
            this.chkBxModelBypassed.CheckedChanged += new System.EventHandler(this.chkBxModelBypassed_CheckedChanged);
            // 
            // lblModelMeters
            // 
            resources.ApplyResources(this.lblModelMeters, "lblModelMeters");
            this.lblModelMeters.Name = "lblModelMeters";
            this.lblModelMeters.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblModelPerc
            // 
            resources.ApplyResources(this.lblModelPerc, "lblModelPerc");
            this.lblModelPerc.Name = "lblModelPerc";
            this.lblModelPerc.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblModelDegC
            // 
            resources.ApplyResources(this.lblModelDegC, "lblModelDegC");
            this.lblModelDegC.Name = "lblModelDegC";
            this.lblModelDegC.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblModelSeconds2
            // 
            resources.ApplyResources(this.lblModelSeconds2, "lblModelSeconds2");
            this.lblModelSeconds2.Name = "lblModelSeconds2";
            this.lblModelSeconds2.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblModelSeconds
            // 
            resources.ApplyResources(this.lblModelSeconds, "lblModelSeconds");
            this.lblModelSeconds.Name = "lblModelSeconds";
            this.lblModelSeconds.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // lblModelAltitude
            // 
            resources.ApplyResources(this.lblModelAltitude, "lblModelAltitude");
            this.lblModelAltitude.Name = "lblModelAltitude";
            this.lblModelAltitude.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // txtBxModelAltitude
            // 
            resources.ApplyResources(this.txtBxModelAltitude, "txtBxModelAltitude");
            this.txtBxModelAltitude.Name = "txtBxModelAltitude";
            this.txtBxModelAltitude.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxModelAltitude.Validated += new System.EventHandler(this.txtBxModelAltitude_Validated);
            this.txtBxModelAltitude.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxModelAltitude_Validating);
            // 
            // lblModelStartCrrnt
            // 
            resources.ApplyResources(this.lblModelStartCrrnt, "lblModelStartCrrnt");
            this.lblModelStartCrrnt.Name = "lblModelStartCrrnt";
            this.lblModelStartCrrnt.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // txtBxModelStartCrrnt
            // 
            resources.ApplyResources(this.txtBxModelStartCrrnt, "txtBxModelStartCrrnt");
            this.txtBxModelStartCrrnt.Name = "txtBxModelStartCrrnt";
            this.txtBxModelStartCrrnt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxModelStartCrrnt.Validated += new System.EventHandler(this.txtBxModelStartCrrnt_Validated);
            this.txtBxModelStartCrrnt.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxModelStrtCrrnt_Validating);
            // 
            // lblAmbientTemp
            // 
            resources.ApplyResources(this.lblAmbientTemp, "lblAmbientTemp");
            this.lblAmbientTemp.Name = "lblAmbientTemp";
            this.lblAmbientTemp.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // txtBxModelAmbientTemp
            // 
            resources.ApplyResources(this.txtBxModelAmbientTemp, "txtBxModelAmbientTemp");
            this.txtBxModelAmbientTemp.Name = "txtBxModelAmbientTemp";
            this.txtBxModelAmbientTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxModelAmbientTemp.Leave += new System.EventHandler(this.txtBxModelAmbientTemp_Leave);
            this.txtBxModelAmbientTemp.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxModelAmbTemp_Validating);
            // 
            // lblModelStopTime
            // 
            resources.ApplyResources(this.lblModelStopTime, "lblModelStopTime");
            this.lblModelStopTime.Name = "lblModelStopTime";
            this.lblModelStopTime.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // txtBxModelStopTime
            // 
            resources.ApplyResources(this.txtBxModelStopTime, "txtBxModelStopTime");
            this.txtBxModelStopTime.Name = "txtBxModelStopTime";
            this.txtBxModelStopTime.TextChanged += new System.EventHandler(this.txtBxModelStopTime_TextChanged);
            this.txtBxModelStopTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxModelStopTime.Validated += new System.EventHandler(this.txtBxModelStopTime_Validated);
            this.txtBxModelStopTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxModelStopTime_Validating);
            // 
            // lblModelStartTime
            // 
            resources.ApplyResources(this.lblModelStartTime, "lblModelStartTime");
            this.lblModelStartTime.Name = "lblModelStartTime";
            this.lblModelStartTime.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // txtBxModelStartTime
            // 
            resources.ApplyResources(this.txtBxModelStartTime, "txtBxModelStartTime");
            this.txtBxModelStartTime.Name = "txtBxModelStartTime";
            this.txtBxModelStartTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxModelStartTime.Validated += new System.EventHandler(this.txtBxModelStartTime_Validated);
            this.txtBxModelStartTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxModelStartTime_Validating);
            // 
            // lblModelStartsPerHr
            // 
            resources.ApplyResources(this.lblModelStartsPerHr, "lblModelStartsPerHr");
            this.lblModelStartsPerHr.Name = "lblModelStartsPerHr";
            this.lblModelStartsPerHr.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // txtBxModelStartsPerHr
            // 
            resources.ApplyResources(this.txtBxModelStartsPerHr, "txtBxModelStartsPerHr");
            this.txtBxModelStartsPerHr.Name = "txtBxModelStartsPerHr";
            this.txtBxModelStartsPerHr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxModelStartsPerHr.Validated += new System.EventHandler(this.txtBxModelStrtsPerHr_Validated);
            this.txtBxModelStartsPerHr.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxModelStrtsPerHr_Validating);
            // 
            // lblAmps3
            // 
            resources.ApplyResources(this.lblAmps3, "lblAmps3");
            this.lblAmps3.Name = "lblAmps3";
            this.lblAmps3.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // txtBxModelFLC
            // 
            resources.ApplyResources(this.txtBxModelFLC, "txtBxModelFLC");
            this.txtBxModelFLC.Name = "txtBxModelFLC";
            this.txtBxModelFLC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxModelFLC.Validated += new System.EventHandler(this.txtBxModelFLC_Validated);
            this.txtBxModelFLC.Validating += new System.ComponentModel.CancelEventHandler(this.txtBxModelFLC_Validating);
            // 
            // lblMotorFLC
            // 
            resources.ApplyResources(this.lblMotorFLC, "lblMotorFLC");
            this.lblMotorFLC.Name = "lblMotorFLC";
            this.lblMotorFLC.Click += new System.EventHandler(this.Mouse_Click);
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnCalculatePDSetFLC
            // 
            this.btnCalculatePDSetFLC.BackColor = System.Drawing.Color.Transparent;
            this.btnCalculatePDSetFLC.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnCalculatePDSetFLC.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnCalculatePDSetFLC, "btnCalculatePDSetFLC");
            this.btnCalculatePDSetFLC.Name = "btnCalculatePDSetFLC";
            this.btnCalculatePDSetFLC.UseVisualStyleBackColor = false;
            this.btnCalculatePDSetFLC.Click += new System.EventHandler(this.btnCalculatePDSetFLC_Click);
            // 
            // CalcSelectDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.btnCalculatePDSetFLC);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.tabCntrlStarter);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CalcSelectDialog";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CalcSelectDialog_FormClosed);
            this.Load += new System.EventHandler(this.CalcSelectDialog_Load);
            this.Shown += new System.EventHandler(this.CalcSelectDialog_Shown);
            this.Click += new System.EventHandler(this.Mouse_Click);
            this.tabCntrlStarter.ResumeLayout(false);
            this.tabAbout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProductImage)).EndInit();
            this.tabCalcMaxFLC.ResumeLayout(false);
            this.grpBxResults.ResumeLayout(false);
            this.grpBxResults.PerformLayout();
            this.grpBxAppParams.ResumeLayout(false);
            this.grpBxAppParams.PerformLayout();
            this.grpBxModel.ResumeLayout(false);
            this.tabSelectModel.ResumeLayout(false);
            this.grpBxModelResult.ResumeLayout(false);
            this.grpBxParameters.ResumeLayout(false);
            this.grpBxParameters.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion methods

        #region Event Handler Methods
        /// <summary>
        /// This event handler processes the enter, tab, and timed events
        /// for text boxes.
        /// </summary>
        /// <param name="sender">Object that raised event.</param>
        /// <param name="e">Additional data for the event.</param>
        private void TextBox_KeyDownValidation(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Runs for every numeric box on both tabs. It decides how Return triggers validation,
            // and filters keys so that only digits, editing keys and, in the model FLC box, one
            // decimal separator reach the text.
            System.Windows.Forms.TextBox textBox = sender as System.Windows.Forms.TextBox;
            // Refreshes cached culture data before GetDecimalSeparator is consulted below.
            System.Globalization.CultureInfo.CurrentCulture.ClearCachedData();
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // On the select model tab, Return validates the box in place through
                // ValidateTextBox. On other tabs, focus moves one control forward and one back, so
                // the normal focus change raises Validating and Validated on the box. Either way
                // the key press is suppressed, so no character or beep follows.
                ValidateKey = System.Windows.Forms.Keys.Return;
                if (this.tabCntrlStarter.SelectedTab == this.tabSelectModel)
                {
                    if (textBox != null)
                    {
                        ValidateTextBox(textBox);
                    }
                }
                else
                {
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    this.SelectNextControl(this.ActiveControl, false, true, true, true);
                }
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode < System.Windows.Forms.Keys.D0 ||
                        e.KeyCode > System.Windows.Forms.Keys.D9)
            {
                // Any key other than Return and the top-row digits records Tab, so a later
                // rejected entry steps focus back.
                ValidateKey = System.Windows.Forms.Keys.Tab;
                // These keys pass: numpad digits, Backspace, the arrow keys from Left through
                // Down, Delete and Return.
                if (e.KeyCode < System.Windows.Forms.Keys.NumPad0 || e.KeyCode > System.Windows.Forms.Keys.NumPad9)
                {
                    if (e.KeyCode != System.Windows.Forms.Keys.Back)
                    {
                        if (e.KeyCode < System.Windows.Forms.Keys.Left || e.KeyCode > System.Windows.Forms.Keys.Down)
                        {
                            if (e.KeyCode != System.Windows.Forms.Keys.Delete && e.KeyCode != System.Windows.Forms.Keys.Return)
                            {
                                // Every other box blocks all remaining keys. The model FLC box
                                // also accepts one separator while its text has none: "." from the
                                // numpad or period key, or "," from the comma key when the
                                // separator is a comma.
                                if (this.txtBxModelFLC.Focused == false)
                                {
                                    e.SuppressKeyPress = true;
                                }
                                else if (GetDecimalSeparator() == ".")
                                {
                                    if (e.KeyCode == System.Windows.Forms.Keys.Decimal || e.KeyCode == System.Windows.Forms.Keys.OemPeriod)
                                    {
                                        if (this.txtBxModelFLC.Text.Contains(".") == true)
                                        {
                                            e.SuppressKeyPress = true;
                                        }
                                    }
                                    else
                                    {
                                        e.SuppressKeyPress = true;
                                    }
                                }
                                else if (GetDecimalSeparator() == ",")
                                {
                                    if (e.KeyCode == System.Windows.Forms.Keys.Oemcomma)
                                    {
                                        if (this.txtBxModelFLC.Text.Contains(",") == true)
                                        {
                                            e.SuppressKeyPress = true;
                                        }
                                    }
                                    else
                                    {
                                        e.SuppressKeyPress = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Allowed keys are still blocked in the model FLC box once a digit follows the
            // separator and the caret is on or after the last character, which keeps one decimal
            // place. For example, "42.3" with the caret at the end refuses another digit, while
            // "42." accepts one.
            if (e.SuppressKeyPress == false)
            {
                if (this.txtBxModelFLC.Focused == true)
                {
                    if (e.KeyCode != System.Windows.Forms.Keys.Back)
                    {
                        if (e.KeyCode < System.Windows.Forms.Keys.Left || e.KeyCode > System.Windows.Forms.Keys.Down)
                        {
                            if (e.KeyCode != System.Windows.Forms.Keys.Delete && e.KeyCode != System.Windows.Forms.Keys.Return)
                            {
                                if (this.txtBxModelFLC.Text.Contains(GetDecimalSeparator()) == true)
                                {
                                    int decimalSeparatorPosition = this.txtBxModelFLC.Text.LastIndexOf(GetDecimalSeparator());
                                    if ((this.txtBxModelFLC.Text.Length - 1 > decimalSeparatorPosition) && (this.txtBxModelFLC.SelectionStart >= this.txtBxModelFLC.Text.Length - 1))
                                    {
                                        e.SuppressKeyPress = true;
                                    }

                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Displays a message that the input integer must be between the given range.
        /// </summary>
        /// <param name="value1">Lower integer.</param>
        /// <param name="value2">Upper integer.</param>
        private void ShowIntegerWarning(int value1, int value2)
        {
            // Every capital X and Y in the translated template is replaced; for a range 1 to 60
            // they become 1 and 60. The template must therefore use those two letters only as
            // placeholders.
            string warningString = FileManager.GetString("dlg_please_enter_int");
            warningString = warningString.Replace("X", value1.ToString());
            warningString = warningString.Replace("Y", value2.ToString());
            WinStartMessage.ShowWarning(warningString);
        }


        /// <summary>
        /// Handles the Validating event of the txtBxStartsPerHr.
        /// </summary>
        /// <remarks>This method also processes the Leave event.</remarks>
        private void txtBxStartsPerHr_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // All the box Validating handlers follow this pattern. The text must parse as a number
            // and then as an int between the product's Min and Max. An accepted value is stored as
            // the last good text and starts a recalculation. e.Cancel is never set, so focus is
            // not held; a rejected value shows the range, restores the last good text and, after a
            // non-Return key, steps focus back one control.
            bool inputValid = ValidateNumericText(txtBxStartsPerHr.Text);
            int min;
            int max;
            int startsPerHour;
            min = product.MaxFLCDialogValues.StartsPerHour.Min;
            max = product.MaxFLCDialogValues.StartsPerHour.Max;

            if (inputValid)
            {
                // Input must be validated before using converting the input.
                startsPerHour = int.Parse(txtBxStartsPerHr.Text);
                if (startsPerHour < min || startsPerHour > max)
                {
                    inputValid = false;
                }
                else
                {
                    lastStartsPerHr = txtBxStartsPerHr.Text;
                    CalculateMaxFLCResults();
                }
            }
            if (inputValid == false)
            {
                ShowIntegerWarning(min, max);
                txtBxStartsPerHr.Text = lastStartsPerHr;
                if (ValidateKey == System.Windows.Forms.Keys.Tab)
                {
                    this.SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Handles the Validating event of the txtBxStartCurrent.
        /// </summary>
        /// <remarks>This method also processes the Leave event.</remarks>
        private void txtBxStartCurrent_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool inputValid = ValidateNumericText(txtBxStartCurrent.Text);
            int min;
            int max;
            int startCurrent;
            min = product.MaxFLCDialogValues.StartCurrent.Min;
            max = product.MaxFLCDialogValues.StartCurrent.Max;
            // The flag is reset to passed first, so SetMaxFLCApplicationValues sees only the
            // outcome of this run.
            checkModelStartCrrntApplication_maxflc = true;

            if (inputValid)
            {
                // Input must be validated before using converting the input.
                startCurrent = int.Parse(txtBxStartCurrent.Text);
                if (startCurrent < min || startCurrent > max)
                {
                    inputValid = false;
                }
                else
                {
                    lastStartCrrnt = txtBxStartCurrent.Text;
                    CalculateMaxFLCResults();
                }
            }
            if (inputValid == false)
            {
                checkModelStartCrrntApplication_maxflc = false; //indicate an error
                ShowIntegerWarning(min, max);
                txtBxStartCurrent.Text = lastStartCrrnt;
                if (ValidateKey == System.Windows.Forms.Keys.Tab)
                {
                    this.SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Handles the Validating event of the txtBxStartTime.
        /// </summary>
        /// <remarks>This method also processes the Leave event.</remarks>
        private void txtBxStartTime_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool inputValid = ValidateNumericText(txtBxStartTime.Text);
            int min;
            int max;
            int startTime;
            min = product.MaxFLCDialogValues.StartTime.Min;
            max = product.MaxFLCDialogValues.StartTime.Max;
            checkModelStartTimeApplication_maxflc = true;
            if (inputValid)
            {
                // Input must be validated before using converting the input.
                startTime = int.Parse(txtBxStartTime.Text);
                if (startTime < min || startTime > max)
                {
                    inputValid = false;
                }
                else
                {
                    lastStartTime = txtBxStartTime.Text;
                    CalculateMaxFLCResults();
                }
            }
            if (inputValid == false)
            {
                checkModelStartTimeApplication_maxflc = false; //indicate error
                ShowIntegerWarning(min, max);
                txtBxStartTime.Text = lastStartTime;
                
                if (ValidateKey == System.Windows.Forms.Keys.Tab)
                {
                    this.SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Handles the Validating event of the txtBxStopTime.
        /// </summary>
        /// <remarks>This method also processes the Leave event.</remarks>
        private void txtBxStopTime_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool inputValid = ValidateNumericText(txtBxStopTime.Text);
            int min;
            int max;
            int stopTime;
            min = product.MaxFLCDialogValues.StopTime.Min;
            max = product.MaxFLCDialogValues.StopTime.Max;
            checkModelStopTimeApplication_maxflc = true;
            if (inputValid)
            {
                // Input must be validated before using converting the input.
                stopTime = int.Parse(txtBxStopTime.Text);
                if (stopTime < min || stopTime > max)
                {
                    inputValid = false;
                }
                else
                {
                    lastStopTime = txtBxStopTime.Text;
                    CalculateMaxFLCResults();
                }
            }
            if (inputValid == false)
            {
                checkModelStopTimeApplication_maxflc = false; //indicates an error
                ShowIntegerWarning(min, max);
                txtBxStopTime.Text = lastStopTime;
                  
                if (ValidateKey == System.Windows.Forms.Keys.Tab)
                {
                    this.SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Handles the Validating event of the txtBxAltitude.
        /// </summary>
        /// <remarks>This method also processes the Leave event.</remarks>
        private void txtBxAltitude_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool inputValid = ValidateNumericText(txtBxAltitude.Text);
            int min;
            int max;
            int altitude;
            // The altitude bounds come from the select model limits, so both tabs check altitude
            // against the same range.
            min = product.SelectModelDialogValues.Altitude.Min;
            max = product.SelectModelDialogValues.Altitude.Max;
            if (inputValid)
            {
                // Input must be validated before using converting the input.
                altitude = int.Parse(txtBxAltitude.Text);
                if (altitude < min || altitude > max)
                {
                    inputValid = false;
                }
                else
                {
                    lastAltitude = txtBxAltitude.Text;
                    CalculateMaxFLCResults();
                }
            }
            if (inputValid == false)
            {
                ShowIntegerWarning(min, max);
                txtBxAltitude.Text = lastAltitude;
                if (ValidateKey == System.Windows.Forms.Keys.Tab)
                {
                    this.SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Handles the Validating event of the txtBxAmbTemp.
        /// </summary>
        /// <remarks>This method also processes the Leave event.</remarks>
        private void txtBxAmbTemp_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool inputValid = ValidateNumericText(txtBxAmbTemp.Text);
            int min;
            int max;
            int ambTemp;
            min = product.MaxFLCDialogValues.AmbientTemp.Min;
            max = product.MaxFLCDialogValues.AmbientTemp.Max;
            if (inputValid)
            {
                // Input must be validated before using converting the input.
                ambTemp = int.Parse(txtBxAmbTemp.Text);
                if (ambTemp < min || ambTemp > max)
                {
                    inputValid = false;
                }
                else
                {
                    lastAmbientTemp = txtBxAmbTemp.Text;
                    CalculateMaxFLCResults();
                }
            }
            if (inputValid == false)
            {
                ShowIntegerWarning(min, max);
                txtBxAmbTemp.Text = lastAmbientTemp;
                if (ValidateKey == System.Windows.Forms.Keys.Tab)
                {
                    this.SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkBxBypassed.
        /// </summary>
        private void chkBxBypassed_CheckedChanged(object sender, System.EventArgs e)
        {
            // The calculation reads the box's new state itself, along with the starter's bypass
            // rule.
            CalculateMaxFLCResults();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkBxInsideDelta.
        /// </summary>
        private void chkBxInsideDelta_CheckedChanged(object sender, System.EventArgs e)
        {
            // CalculateMaxFLCResults applies inside delta only if the selected starter is also
            // six-wire.
            CalculateMaxFLCResults();
        }

        /// <summary>
        /// Handles the Validating event of the txtBxModelFLC.
        /// </summary>
        private void txtBxModelFLC_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool inputValid;
            inputValid = ValidateNumericText(txtBxModelFLC.Text);
            double modelFLC;
            int min;
            int max;
            NumberFormatInfo nfi = null;
            // The lower bound is fixed at 1 instead of MotorFLC.Min, and the warning shows 1 as
            // well. The value is parsed with the dialog's separator, so "12.5" is accepted in an
            // English culture.
            min = product.SelectModelDialogValues.MotorFLC.Min;
            max = product.SelectModelDialogValues.MotorFLC.Max;

            if (inputValid)
            {
                // Input must be validated before using converting the input.
                nfi = new NumberFormatInfo();
                nfi.NumberDecimalSeparator = GetDecimalSeparator();
                modelFLC = double.Parse(txtBxModelFLC.Text, nfi);
                if (modelFLC < 1 || modelFLC > max)
                {
                    inputValid = false;
                }
                else
                {
                    // Only a changed value reapplies the application preset for the new current
                    // band and reruns the model search.
                    if (lastModelFLC != txtBxModelFLC.Text)
                    {
                        SetModelApplicationValues(); //set the nearest application values based on model FLC
                        FindModel();
                    }
                    lastModelFLC = txtBxModelFLC.Text;
                }
            }
            if (inputValid == false)
            {
                ShowIntegerWarning(1, max);
                txtBxModelFLC.Text = lastModelFLC;
                if (ValidateKey == System.Windows.Forms.Keys.Tab)
                {
                    this.SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Handles the Validating event of the txtBxModelStrtCrrnt.
        /// </summary>
        private void txtBxModelStrtCrrnt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool inputValid = ValidateNumericText(txtBxModelStartCrrnt.Text);
            int min;
            int max;
            int modelStartCrrnt;
            min = product.SelectModelDialogValues.StartCurrent.Min;
            max = product.SelectModelDialogValues.StartCurrent.Max;
            // Reset to passed before checking, so SetModelApplicationValues reads only the result
            // of this run.
            checkModelStartCrrntApplication = true;

            if (inputValid)
            {
                // Input must be validated before using converting the input.
                modelStartCrrnt = int.Parse(txtBxModelStartCrrnt.Text);
                if (modelStartCrrnt < min || modelStartCrrnt > max)
                {
                    inputValid = false;
                }
                else
                {
                    // FindModel runs only when the accepted text differs from the last accepted
                    // text.
                    if(lastModelStartCrrnt != txtBxModelStartCrrnt.Text)
                    {
                        FindModel();
                    }
                    lastModelStartCrrnt = txtBxModelStartCrrnt.Text;
                }
            }
            if (inputValid == false)
            {
                checkModelStartCrrntApplication = false;
                ShowIntegerWarning(min, max);
                txtBxModelStartCrrnt.Text = lastModelStartCrrnt;
                if (ValidateKey == System.Windows.Forms.Keys.Tab)
                {
                    this.SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Handles the Validating event of the txtBxModelStrtsPerHr.
        /// </summary>
        private void txtBxModelStrtsPerHr_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool inputValid = ValidateNumericText(txtBxModelStartsPerHr.Text);
            int min;
            int max;
            int modelStartsPerHr;
            min = product.SelectModelDialogValues.StartsPerHour.Min;
            max = product.SelectModelDialogValues.StartsPerHour.Max;
            if (inputValid)
            {
                // Input must be validated before using converting the input.
                modelStartsPerHr = int.Parse(txtBxModelStartsPerHr.Text);
                if (modelStartsPerHr < min || modelStartsPerHr > max)
                {
                    inputValid = false;
                }
                else
                {
                    if (lastModelStartsPerHr != txtBxModelStartsPerHr.Text)
                    {
                        FindModel();
                    }
                lastModelStartsPerHr = txtBxModelStartsPerHr.Text;
                }
            }
            if (inputValid == false)
            {
                ShowIntegerWarning(min, max);
                txtBxModelStartsPerHr.Text = lastModelStartsPerHr;
                if (ValidateKey == System.Windows.Forms.Keys.Tab)
                {
                    this.SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Handles the Validating event of the txtBxModelStartTime.
        /// </summary>
        private void txtBxModelStartTime_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool inputValid = ValidateNumericText(txtBxModelStartTime.Text);
            int min;
            int max;
            int modelStartTime;
            min = product.SelectModelDialogValues.StartTime.Min;
            max = product.SelectModelDialogValues.StartTime.Max;
            checkModelStartTimeApplication = true;

            if (inputValid)
            {
                // Input must be validated before using converting the input.
                modelStartTime = int.Parse(txtBxModelStartTime.Text);
                if (modelStartTime < min || modelStartTime > max)
                {
                    inputValid = false;
                }
                else
                {
                    if (lastModelStartTime != txtBxModelStartTime.Text)
                    {
                        FindModel();
                    }
                    lastModelStartTime = txtBxModelStartTime.Text;
                }
            }
            if (inputValid == false)
            {
                checkModelStartTimeApplication = false;
                ShowIntegerWarning(min, max);
                txtBxModelStartTime.Text = lastModelStartTime;
                if (ValidateKey == System.Windows.Forms.Keys.Tab)
                {
                    this.SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Handles the Validating event of the txtBxModelStopTime.
        /// </summary>
        private void txtBxModelStopTime_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool inputValid = ValidateNumericText(txtBxModelStopTime.Text);
            string textboxValue;
            int min;
            int max;
            int modelStopTime;
            min = product.SelectModelDialogValues.StopTime.Min;
            max = product.SelectModelDialogValues.StopTime.Max;
            checkModelStopTimeApplication = true;

            if (inputValid)
            {
                // Input must be validated before using converting the input.
                modelStopTime = int.Parse(txtBxModelStopTime.Text);
                if (modelStopTime < min || modelStopTime > max)
                {
                    inputValid = false;
                }
                else
                {
                    // Unlike the other select model handlers, this one runs FindModel on every
                    // accepted entry, because TextBox.Text is never null.
                    textboxValue = (string)txtBxModelStopTime.Text;
                    lastModelStopTime = textboxValue;
                    if (textboxValue != null)
                    {
                        FindModel();
                    }
                    lastModelStopTime = txtBxModelStopTime.Text;
                }
            }
            if (inputValid == false)
            {
                checkModelStopTimeApplication = false;
                ShowIntegerWarning(min, max);
                txtBxModelStopTime.Text = lastModelStopTime;
                if (ValidateKey == System.Windows.Forms.Keys.Tab)
                {
                    this.SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Handles the Validating event of the txtBxModelAltitude.
        /// </summary>
        private void txtBxModelAltitude_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool inputValid = ValidateNumericText(txtBxModelAltitude.Text);
            int min;
            int max;
            int modelAltitude;
            min = product.SelectModelDialogValues.Altitude.Min;
            max = product.SelectModelDialogValues.Altitude.Max;
            if (inputValid)
            {
                // Input must be validated before using converting the input.
                modelAltitude = int.Parse(txtBxModelAltitude.Text);
                if (modelAltitude < min || modelAltitude > max)
                {
                    inputValid = false;
                }
                else
                {
                    if (lastModelAltitude != txtBxModelAltitude.Text)
                    {
                        FindModel();
                    }
                    lastModelAltitude = txtBxModelAltitude.Text;
                }
            }
            if (inputValid == false)
            {
                ShowIntegerWarning(min, max);
                txtBxModelAltitude.Text = lastModelAltitude;
                if (ValidateKey == System.Windows.Forms.Keys.Tab)
                {
                    this.SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Handles the Validating event of the txtBxModelAmbTemp.
        /// </summary>
        private void txtBxModelAmbTemp_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool inputValid = ValidateNumericText(txtBxModelAmbientTemp.Text);
            int min;
            int max;
            int modelAmbTemp;
         
            min = product.SelectModelDialogValues.AmbientTemp.Min;
            max = product.SelectModelDialogValues.AmbientTemp.Max;
            if (inputValid)
            {
                // Input must be validated before using converting the input.
                modelAmbTemp = int.Parse(txtBxModelAmbientTemp.Text);
                if (modelAmbTemp < min || modelAmbTemp > max)
                {
                    inputValid = false;
                }
                else
                {
                    if (lastModelAmbientTemp != txtBxModelAmbientTemp.Text)
                    {
                        FindModel();
                    }
                    lastModelAmbientTemp = txtBxModelAmbientTemp.Text;
                }
            }
            if (inputValid == false)
            {
                ShowIntegerWarning(min, max);
                txtBxModelAmbientTemp.Text = lastModelAmbientTemp;
                if (ValidateKey == System.Windows.Forms.Keys.Tab)
                {
                    this.SelectNextControl(this.ActiveControl, false, true, false, true);
                }
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkBxModelBypassed.
        /// </summary>
        private void chkBxModelBypassed_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only changes made by the user are recorded and searched on. Changes made under
            // ignoreModelBypassEvent pass through without effect.
            if (this.chkBxModelBypassed.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                if (this.ignoreModelBypassEvent == false)
                {
                    this.userBypassFlagChecked = true;
                    this.FindModel();
                }
            }
            else
            {
                if (this.ignoreModelBypassEvent == false)
                {
                    this.userBypassFlagChecked = false;
                    this.FindModel();
                }
            }
            
            // Always clear the ignore event flag here.
            this.ignoreModelBypassEvent = false;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkBxModelInsideDelta.
        /// </summary>
        private void chkBxModelInsideDelta_CheckedChanged(object sender, System.EventArgs e)
        {
            // FindModel reads the new inside-delta state itself. The power figure then updates if
            // the result name changes.
            FindModel();
        }

        /// <summary>
        /// Validates the text string to convert to double.
        /// </summary>
        /// <param name="value">Text string to validate.</param>
        /// <returns>True if the conversion succeeds, otherwise false.</returns>
        private bool ValidateNumericText(string value)
        {
            // double.TryParse uses the current culture and only screens out text that is not a
            // number; empty text fails. The callers then parse again, as int or with their own
            // separator.
            double convertedValue;
            return double.TryParse(value, out convertedValue);
        }

        /// <summary>
        /// Handles the Enter event of the maximum flc tab.
        /// </summary>
        private void tabCalcMaxFLC_Enter(object sender, EventArgs e)
        {
            // Each calculation tab sets the title to the product name plus the tab caption, and
            // shows the copy and print buttons.
            this.Text = ProductName + " - " + FileManager.GetString("dlg_calc_max_flc");
            btnCopy.Visible = true;
            btnPrint.Visible = true;
        }

        /// <summary>
        /// Handles the Enter event of the select model tab.
        /// </summary>
        private void tabSelectModel_Enter(object sender, EventArgs e)
        {
            this.Text = ProductName + " - " + FileManager.GetString("dlg_select_model");
            btnCopy.Visible = true;
            btnPrint.Visible = true;
        }

        /// <summary>
        /// Handles the Enter event of the about tab.
        /// </summary>
        private void tabAbout_Enter(object sender, EventArgs e)
        {
            // The About tab shows only the product name and hides the copy and print buttons.
            this.Text = ProductName;
            btnCopy.Visible = false;
            btnPrint.Visible = false;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the Starter Model combo box.
        /// </summary>
        private void cmbBxStarterModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the starter recalculates right away with the current box values.
            CalculateMaxFLCResults();
        }

        /// <summary>
        /// Handles the Click event of the comboBoxApplications.
        /// </summary>
        private void comboBoxApplications_Click(object sender, EventArgs e)
        {
            // Recorded on click, before a new entry is picked, so this is the index to revert to
            // if the new application's values are rejected.
            preIndexApplication = comboBoxApplications.SelectedIndex;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the comboBoxApplications.
        /// </summary>
        private void comboBoxApplications_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applies the preset to the select model tab, then mirrors the index. That raises the
            // other box's handler, which applies the same preset to the max FLC tab.
            SetModelApplicationValues();
            // Syncing the two comboBoxApplication and comboBoxMaxFLCApplications
            comboBoxMaxFLCApplications.SelectedIndex = comboBoxApplications.SelectedIndex;
        }

        /// <summary>
        /// Event handler to copy result to clip board event handler
        /// </summary>
        /// <param name="sender">Object that raised event</param>
        /// <param name="e">Information for event</param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            
            // The report matches the selected tab. The buttons are hidden on the About tab, so
            // only the two calculation tabs reach here in normal use.
            if (this.tabCntrlStarter.SelectedTab == this.tabCalcMaxFLC)
            {
                System.Windows.Forms.Clipboard.SetDataObject(GetMaxFLCCopyPrintText());
            }
            else if (this.tabCntrlStarter.SelectedTab == this.tabSelectModel)
            {
                System.Windows.Forms.Clipboard.SetDataObject(GetSelectModelCopyPrintText());
            }
            WinStartMessage.ShowInfo(FileManager.GetString("dlg_clipboard_mssg"));
        }

        /// <summary>
        /// Event handler to print the calculation results
        /// </summary>
        /// <param name="sender">Object that raised event. The Print button.</param>
        /// <param name="e">Information from the event.</param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // PrintPage gets a heading and the same report text that the copy button uses.
            PrintManager winPrint = new PrintManager();
            if (this.tabCntrlStarter.SelectedTab == this.tabCalcMaxFLC)
            {
                winPrint.PrintPage(FileManager.ApplicationName + " " + FileManager.GetString("clip_starter_selection"),
                                    GetMaxFLCCopyPrintText());
            }
            else if (this.tabCntrlStarter.SelectedTab == this.tabSelectModel)
            {
                winPrint.PrintPage(FileManager.ApplicationName + " " + FileManager.GetString("clip_starter_selection"),
                                    GetSelectModelCopyPrintText());
            }
        }

        /// <summary>
        ///  Handles the Click event of the close button.
        /// </summary>
        /// <param name="sender">The close button.</param>
        /// <param name="e">Event information.</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handles the Click event of the widgets that are not
        /// regular inputs (button, combo box, etc.).
        /// </summary>
        private void Mouse_Click(object sender, EventArgs e)
        {
            // Clicking a label, group box or tab moves focus forward and back, which raises
            // Validating on the box being edited, as Return does on the max FLC tab.
            ValidateKey = Keys.Return;
            this.SelectNextControl(this.ActiveControl, true, true, true, true);
            this.SelectNextControl(this.ActiveControl, false, true, true, true);
        }

        /// <summary>
        /// Event handler for when the Calculate Max FLC dialog is shown.
        /// Calculates the max FLC and finds a model to initial select model.
        /// </summary>
        private void CalcSelectDialog_Shown(object sender, EventArgs e)
        {
            // Selecting entry 0 raises the application handlers while dialogDisplayed is still
            // false, so no preset values are applied at this point.
            if (product.Applications != null && product.ApplicationCultures != null)
            {
                comboBoxApplications.SelectedIndex = 0;
                comboBoxMaxFLCApplications.SelectedIndex = 0;
            }

            // Fills both tabs' results for the first time, then lets later application changes
            // take effect.
            CalculateMaxFLCResults();
            FindModel();
            // Allow the Bypassed checkbox to be enabled.
            dialogDisplayed = true;
        }

        /// <summary>
        /// Event handler for when the calculations dialog is closed.
        /// </summary>
        private void CalcSelectDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaches the handler and disposes the watcher, so no change event reaches the closed
            // form.
            if (watcher != null)
            {
                watcher.Changed -= new FileSystemEventHandler(WizardPrmChanged);
                watcher.Dispose();
            }  
            watcher = null;
        }
        #endregion Event Handler Methods

        #region Helper Methods
        /// <summary>
        /// Raises the Validating event of the given text box.
        /// </summary>
        /// <param name="textBox">Text box to validate.</param>
        private void ValidateTextBox(TextBox textBox)
        {
            // Raises the protected Control.OnValidating through reflection, so the Validating
            // handler runs without moving focus. Both .NET Framework and Mono have that method.
            MethodInfo notifyValidating = typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic);
            // The CancelEventArgs result is not read afterwards. The handlers report failure
            // through the check flags instead.
            notifyValidating.Invoke(textBox, new object[] { new CancelEventArgs() });
        }

        /// <summary>
        /// Extracts the voltage range text for the max flc tab and returns it..
        /// </summary>
        /// <returns>Text string of voltage range.</returns>
        /// <remarks>Returns a null string when voltage ranges are not supported.</remarks>
        public string GetMaxFLCVoltageRangeText()
        {
            // Returns the selected range text as built in the constructor, or null when the
            // product has no ranges.
            string voltageRange = null;
            if(voltageRangeSupported)
            {
                voltageRange = comboBoxVoltages.Items[comboBoxVoltages.SelectedIndex].ToString();
            }
            return voltageRange;
        }

        /// <summary>
        /// Extracts the voltage range text for the select model tab and returns it..
        /// </summary>
        /// <returns>Text string of voltage range.</returns>
        /// <remarks>Returns a null string when voltage ranges are not supported.</remarks>
        public string GetSelectModelVoltageRangeText()
        {
            // Same for the select model box. The two boxes mirror each other, so both getters
            // normally return the same text.
            string voltageRange = null;
            if (voltageRangeSupported)
            {
                voltageRange = comboBoxVoltagesSelectModel.Items[comboBoxVoltagesSelectModel.SelectedIndex].ToString();
            }
            return voltageRange;
        }

        /// <summary>
        /// Sets and validates the respective max start time, start current, and stop time for the max flc based on selected application.
        /// </summary>
        public void SetModelApplicationValues()
        {
            // Applies the selected application's start time, start current and stop time to the
            // select model boxes, using the values for the band the typed motor FLC falls into.
            int LV3Index;
            ApplicationRecord appRec = null;
            double modelFLC;
            NumberFormatInfo nfi = null;
            
            // Nothing happens before the dialog is shown, or when the product has no applications.
            if (dialogDisplayed && product.Applications != null) // Or currently selected application
            {
                selectModelApplicationName = comboBoxApplications.Items[comboBoxApplications.SelectedIndex].ToString();
                appRec = applications[comboBoxApplications.SelectedIndex];

                nfi = new NumberFormatInfo();
                nfi.NumberDecimalSeparator = GetDecimalSeparator();
                
                modelFLC = double.Parse(txtBxModelFLC.Text, nfi);
                
                // Bands are under 60 A, 60 to 199 A, 200 to 584 A and above 584 A; for example, an
                // FLC of 150 uses APP_VALUES_60_199A.
                LV3Index = ApplicationRecord.APP_VALUES_60A;
                if (modelFLC < 60)
                {
                    LV3Index = ApplicationRecord.APP_VALUES_60A;
                }
                else if (modelFLC >= 60 && modelFLC <= 199)
                {
                    LV3Index = ApplicationRecord.APP_VALUES_60_199A;
                }
                else if (modelFLC >= 200 && modelFLC <= 584)
                {
                    LV3Index = ApplicationRecord.APP_VALUES_200_584A;
                }
                else if (modelFLC > 584)
                {
                    LV3Index = ApplicationRecord.APP_VALUES_584A;
                }

                // Each value is written only if it differs, then validated in place. A rejected
                // value restores the previous application, which raises SelectedIndexChanged and
                // reapplies that application's values; a revert warning is then shown and the
                // method stops.
                if (this.txtBxModelStartTime.Text != appRec.StartTimeValues[LV3Index].ToString())
                {
                    txtBxModelStartTime.Text = appRec.StartTimeValues[LV3Index].ToString();
                    ValidateTextBox(txtBxModelStartTime);
                    if (checkModelStartTimeApplication == false)
                    {
                        comboBoxApplications.SelectedIndex = preIndexApplication;
                        WinStartMessage.ShowWarning(FileManager.GetString("dlg_revert_to") + " " + comboBoxApplications.SelectedItem.ToString());
                        return;
                    }
                }
                if (this.txtBxModelStartCrrnt.Text != appRec.StartCurrentValues[LV3Index].ToString())
                {
                    txtBxModelStartCrrnt.Text = appRec.StartCurrentValues[LV3Index].ToString();
                    ValidateTextBox(txtBxModelStartCrrnt);
                    if (checkModelStartCrrntApplication == false)
                    {
                        comboBoxApplications.SelectedIndex = preIndexApplication;
                        WinStartMessage.ShowWarning(FileManager.GetString("dlg_revert_to") + " " + comboBoxApplications.SelectedItem.ToString());
                        return;
                    }
                }
                // A negative stop time in the record leaves the stop time box unchanged.
                if (appRec.StopTimeValues[LV3Index] > -1)
                {
                    if (this.txtBxModelStopTime.Text != appRec.StopTimeValues[LV3Index].ToString())
                    {
                        txtBxModelStopTime.Text = appRec.StopTimeValues[LV3Index].ToString();
                        ValidateTextBox(txtBxModelStopTime);
                        if (checkModelStopTimeApplication == false)
                        {
                            comboBoxApplications.SelectedIndex = preIndexApplication;
                            WinStartMessage.ShowWarning(FileManager.GetString("dlg_revert_to") + " " + comboBoxApplications.SelectedItem.ToString());
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns decimal separator used by the current application.
        /// </summary>
        public static string GetDecimalSeparator()
        {
            // Any culture name containing "fr", such as "fr-CA", gives a comma. Every other
            // culture gives a period, whatever its own separator is.
            string decimalSep;
            if (CultureInfo.CurrentCulture.Name.Contains("fr"))
            {
                decimalSep = ",";
            }
            else
            {
                decimalSep = ".";
            }
            return decimalSep;
        }
        /// <summary>
        /// Sets and validates the respective max start time, start current, and stop time based on selected application.
        /// </summary>
        public void SetMaxFLCApplicationValues()
        {
            // Same preset logic for the max FLC tab, except the band comes from the selected
            // starter's max_current instead of the typed FLC; for example, max_current 250 uses
            // APP_VALUES_200_584A.
            int LV3Index;
            ApplicationRecord appRec = null;
            double currentMaxCurrent;
            ModelRecord model = null;
            if (dialogDisplayed && product.Applications != null) // Or currently selected application
            {
                maxFLCApplicationName = comboBoxMaxFLCApplications.Items[comboBoxMaxFLCApplications.SelectedIndex].ToString();
                appRec = applications[comboBoxMaxFLCApplications.SelectedIndex];

                currentMaxCurrent = 0.0;
                model = product.ModelList[cmbBxStarterModel.SelectedIndex];
                currentMaxCurrent = model.max_current;
                LV3Index = ApplicationRecord.APP_VALUES_60A;
                if (currentMaxCurrent < 60)
                {
                    LV3Index = ApplicationRecord.APP_VALUES_60A;
                }
                else if (currentMaxCurrent >= 60 && currentMaxCurrent <= 199)
                {
                    LV3Index = ApplicationRecord.APP_VALUES_60_199A;
                }
                else if (currentMaxCurrent >= 200 && currentMaxCurrent <= 584)
                {
                    LV3Index = ApplicationRecord.APP_VALUES_200_584A;
                }
                else if (currentMaxCurrent > 584)
                {
                    LV3Index = ApplicationRecord.APP_VALUES_584A;
                }

                if (this.txtBxStartTime.Text != appRec.StartTimeValues[LV3Index].ToString())
                {
                    txtBxStartTime.Text = appRec.StartTimeValues[LV3Index].ToString();
                    ValidateTextBox(txtBxStartTime);
                    if (checkModelStartTimeApplication_maxflc == false)
                    {
                        comboBoxMaxFLCApplications.SelectedIndex = preIndexApplication_maxflc;
                        WinStartMessage.ShowWarning(FileManager.GetString("dlg_revert_to") + " " + comboBoxMaxFLCApplications.SelectedItem.ToString());
                        return;
                    }
                }
                if (this.txtBxStartCurrent.Text != appRec.StartCurrentValues[LV3Index].ToString())
                {
                    txtBxStartCurrent.Text = appRec.StartCurrentValues[LV3Index].ToString();
                    ValidateTextBox(txtBxStartCurrent);
                    if (checkModelStartCrrntApplication_maxflc == false)
                    {
                        comboBoxMaxFLCApplications.SelectedIndex = preIndexApplication_maxflc;
                        WinStartMessage.ShowWarning(FileManager.GetString("dlg_revert_to") + " " + comboBoxMaxFLCApplications.SelectedItem.ToString());
                        return;
                    }
                }
                if (appRec.StopTimeValues[LV3Index] > -1)
                {
                    if (this.txtBxStopTime.Text != appRec.StopTimeValues[LV3Index].ToString())
                    {
                        txtBxStopTime.Text = appRec.StopTimeValues[LV3Index].ToString();
                        ValidateTextBox(txtBxStopTime);
                        if (checkModelStopTimeApplication_maxflc == false)
                        {
                            comboBoxMaxFLCApplications.SelectedIndex = preIndexApplication_maxflc;
                            WinStartMessage.ShowWarning(FileManager.GetString("dlg_revert_to") + " " + comboBoxMaxFLCApplications.SelectedItem.ToString());
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the index to restore if the newly picked application's values are rejected.
        /// </summary>
        private void comboBoxMaxFLCApplications_Click(object sender, EventArgs e)
        {
            preIndexApplication_maxflc = comboBoxMaxFLCApplications.SelectedIndex;
        }

        /// <summary>
        /// Applies the preset to the max FLC tab, then mirrors the index onto the select model box,
        /// whose handler applies it there.
        /// </summary>
        private void comboBoxMaxFLCApplications_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetMaxFLCApplicationValues();
            // Syncing the two comboBoxApplication and comboBoxMaxFLCApplications
            comboBoxApplications.SelectedIndex = comboBoxMaxFLCApplications.SelectedIndex;
        }

        /// <summary>
        /// A checked stop type box disables the stop time box, which CalculateMaxFLCResults treats
        /// as a zero stop time.
        /// </summary>
        private void chkBxStopType_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBxStopType.Checked == true)
            {
                txtBxStopTime.Enabled = false;
            }
            else
            {
                txtBxStopTime.Enabled = true;
            }
            CalculateMaxFLCResults();
        }

        /// <summary>
        /// Same for the select model tab. The power figure is refreshed through
        /// btnCalculatePDSetFLC, and the model search then runs again.
        /// </summary>
        private void chkBxModelStopType_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBxModelStopType.Checked == true)
            {
                txtBxModelStopTime.Enabled = false;
                btnCalculatePDSetFLC.PerformClick();    // Update the Power Dissipation value here.
            }
            else
            {
                txtBxModelStopTime.Enabled = true;
                btnCalculatePDSetFLC.PerformClick();    // Update the Power Dissipation value here.
            }
            FindModel();
        }

        /// <summary>
        /// Sets the target Power Dissipation when the model is changed.
        /// </summary>
        private void lblModelResult_TextChanged(object sender, EventArgs e)
        {
            // Runs whenever the result text changes and computes the power dissipated by the found
            // model at the typed FLC.
            ModelRecord selectedModel = null;
            // The no-model text maps to model index 0 for the calculation; its power figure is
            // replaced by dashes below.
            if (lblModelResult.Text == FileManager.GetString("dlg_no_model"))
            {
                cmbSelectModelName.SelectedIndex = 0;
            }
            else
            {
                // The recommended model is looked up by name in the model list.
                cmbSelectModelName.SelectedIndex = cmbSelectModelName.Items.IndexOf(lblModelResult.Text);
            }
            // The bypass handling follows CalculateMaxFLCResults but reads the select model box.
            // It also writes maxFLCStarterBypassed and shows or hides the max FLC tab's bypass
            // box.
            selectedModel = product.ModelList[cmbSelectModelName.SelectedIndex];
            if (selectedModel.InternalBypass)
            {
                maxFLCStarterBypassed = true;
                MaxFLCBypassCheckBoxEnabled = false;
            }
            else
            {
                chkBxModelBypassed.Visible = true;
                maxFLCStarterBypassed = chkBxModelBypassed.Checked;
                MaxFLCBypassCheckBoxEnabled = true;
            }
            int startsPerHour = Convert.ToInt32(txtBxModelStartsPerHr.Text);
            double startCurrent = Convert.ToInt32(txtBxModelStartCrrnt.Text);
            double ambientTemp = double.Parse(this.txtBxModelAmbientTemp.Text);
            double startTime = Convert.ToDouble(txtBxModelStartTime.Text);
            double altitude = double.Parse(txtBxModelAltitude.Text);
            flcCalculator.Altitude = altitude;
            double stopTime;
            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.NumberDecimalSeparator = GetDecimalSeparator();
            double modelFLC = double.Parse(this.txtBxModelFLC.Text, nfi);
            if (txtBxModelStopTime.Enabled == true)
            {
                stopTime = Convert.ToDouble(txtBxModelStopTime.Text);
            }
            else
            {
                stopTime = 0.0;
            }
            // Same duty-cycle and idle-time rules as CalculateMaxFLCResults, applied to the select
            // model boxes. A lowered starts-per-hour value is written back into the select model
            // box.
            int maximumDutyCycle = 3600;
            double startRatio = startCurrent / 100.0;
            bool validStartFreqVal = false;
            double timeBetweenEvents = 0.0;
            if (txtBxModelStopTime.Enabled == true && double.Parse(txtBxModelStopTime.Text) != 0.0)
            {
                timeBetweenEvents = (maximumDutyCycle - startsPerHour * (startTime + stopTime)) / (startsPerHour * 2);
            }
            else
            {
                timeBetweenEvents = (maximumDutyCycle - startsPerHour * startTime) / startsPerHour;
            }
            if (startsPerHour * (startTime + stopTime) >= maximumDutyCycle)
            {
                validStartFreqVal = true;
            }
            if (maximumDutyCycle - ((startTime + stopTime) * startsPerHour) <= startsPerHour)
            {
                validStartFreqVal = true;
            }
            if (validStartFreqVal)
            {
                WinStartMessage.ShowWarning(FileManager.GetString("dlg_invalid_params") + Environment.NewLine + FileManager.GetString("dlg_starts_perhour_change"));
                startsPerHour = (int)(maximumDutyCycle / (startTime + stopTime));
                startsPerHour = startsPerHour - 1;
                txtBxModelStartsPerHr.Text = startsPerHour.ToString();
            }
            List<String> starterList = new List<string>();
            ModelRecord[] modelList = product.ModelList;
            ModelRecord starter;
            for (int i = 0; i < modelList.Length; i++)
            {
                starter = modelList[i];
                starterList.Add(starter.ModelName);
            }
            // This call passes the typed FLC, the found model's name and tab number 1.
            // PowerResultSelectModel is read afterwards.
            int tabNumber = 1;
            flcCalculator.StartFrequency = Convert.ToDouble(startsPerHour);
            flcCalculator.AmbientTemp = ambientTemp;
            flcCalculator.Altitude = altitude;
            flcCalculator.Bypassed = maxFLCStarterBypassed;
            flcCalculator.StartCurrent = startCurrent;
            flcCalculator.StartRatio = startRatio;
            flcCalculator.StartTime = startTime;
            flcCalculator.StopTime = stopTime;
            double calcResult = flcCalculator.calc_max_flc_lv2012(selectedModel.ref_power, startTime, stopTime, timeBetweenEvents, startCurrent / 100.0,
                                                                 selectedModel.stop_scale_factor, ambientTemp, selectedModel.rthjc, selectedModel.cthjc,
                                                                 selectedModel.rthch, selectedModel.cthch, selectedModel.rthha, selectedModel.cthha,
                                                                 selectedModel.vto, selectedModel.rt, selectedModel.tj, selectedModel.adjust_ratio,
                                                                 selectedModel.dtlimit, selectedModel.dtjmax, 0.0, 0.0,
                                                                  modelFLC, true, selectedModel.ModelName,
                                                                 selectedModel.max_allowed_flc_from_limits, Convert.ToInt32(this.txtBxModelStartsPerHr.Text), tabNumber,
                                                                 starterList);
            this.txtPowerDissipatedSetFLC.Text = flcCalculator.PowerResultSelectModel.ToString("F1");

            // Dashes replace the figure whenever no model was found.
            if (lblModelResult.Text == FileManager.GetString("dlg_no_model"))
            {
                this.txtPowerDissipatedSetFLC.Text = "------";
            }
            else
            {
                this.txtPowerDissipatedSetFLC.Text = flcCalculator.PowerResultSelectModel.ToString("F1");
            }
        }

        /// <summary>
        /// Event handler for the set target power dissipation button
        /// </summary>
        private void btnCalculatePDSetFLC_Click(object sender, EventArgs e)
        {
            // Same computation as lblModelResult_TextChanged, run on demand through PerformClick
            // from the Validated, stop-type and tab-change handlers. A result text not in the
            // model list, such as the no-model text, maps to model index 0.
            ModelRecord selectedModel = null;
            if (!cmbSelectModelName.Items.Contains(lblModelResult.Text))
            {
                cmbSelectModelName.SelectedIndex = 0;
            }
            else
            {
                cmbSelectModelName.SelectedIndex = cmbSelectModelName.Items.IndexOf(lblModelResult.Text);
            }
            selectedModel = product.ModelList[cmbSelectModelName.SelectedIndex];
            if (selectedModel.InternalBypass)
            {
                maxFLCStarterBypassed = true;
                MaxFLCBypassCheckBoxEnabled = false;
            }
            else
            {
                chkBxModelBypassed.Visible = true;
                maxFLCStarterBypassed = chkBxModelBypassed.Checked;
                MaxFLCBypassCheckBoxEnabled = true;
            }
            int startsPerHour = Convert.ToInt32(txtBxModelStartsPerHr.Text);
            double startCurrent = Convert.ToInt32(txtBxModelStartCrrnt.Text);
            double ambientTemp = double.Parse(this.txtBxModelAmbientTemp.Text);
            double startTime = Convert.ToDouble(txtBxModelStartTime.Text);
            double altitude = double.Parse(txtBxModelAltitude.Text);
            flcCalculator.Altitude = altitude;
            double stopTime;
            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.NumberDecimalSeparator = GetDecimalSeparator();
            double modelFLC = double.Parse(this.txtBxModelFLC.Text, nfi);
            if (txtBxModelStopTime.Enabled == true)
            {
                stopTime = Convert.ToDouble(txtBxModelStopTime.Text);
            }
            else
            {
                stopTime = 0.0;
            }
            int maximumDutyCycle = 3600;
            double startRatio = startCurrent / 100.0;
            bool validStartFreqVal = false;
            double timeBetweenEvents = 0.0;
            if (txtBxModelStopTime.Enabled == true && double.Parse(txtBxModelStopTime.Text) != 0.0)
            {
                timeBetweenEvents = (maximumDutyCycle - startsPerHour * (startTime + stopTime)) / (startsPerHour * 2);
            }
            else
            {
                timeBetweenEvents = (maximumDutyCycle - startsPerHour * startTime) / startsPerHour;
            }
            if (startsPerHour * (startTime + stopTime) >= maximumDutyCycle)
            {
                validStartFreqVal = true;
            }
            if (maximumDutyCycle - ((startTime + stopTime) * startsPerHour) <= startsPerHour)
            {
                validStartFreqVal = true;
            }
            if (validStartFreqVal)
            {
                WinStartMessage.ShowWarning(FileManager.GetString("dlg_invalid_params") + Environment.NewLine + FileManager.GetString("dlg_starts_perhour_change"));
                startsPerHour = (int)(maximumDutyCycle / (startTime + stopTime));
                startsPerHour = startsPerHour - 1;
                txtBxModelStartsPerHr.Text = startsPerHour.ToString();
            }

            // Calculate the maximum FLC.

            int tabNumber = 1;
            List<String> starterList = new List<string>();
            ModelRecord[] modelList = product.ModelList;
            ModelRecord starter;
            for (int i = 0; i < modelList.Length; i++)
            {
                starter = modelList[i];
                starterList.Add(starter.ModelName);
            }
            flcCalculator.StartFrequency = Convert.ToDouble(startsPerHour);
            flcCalculator.AmbientTemp = ambientTemp;
            flcCalculator.Altitude = altitude;
            flcCalculator.Bypassed = maxFLCStarterBypassed;
            flcCalculator.StartCurrent = startCurrent;
            flcCalculator.StartRatio = startRatio;
            flcCalculator.StartTime = startTime;
            flcCalculator.StopTime = stopTime;
            double calcResult = flcCalculator.calc_max_flc_lv2012(selectedModel.ref_power, startTime, stopTime, timeBetweenEvents, startCurrent / 100.0,
                                                                 selectedModel.stop_scale_factor, ambientTemp, selectedModel.rthjc, selectedModel.cthjc,
                                                                 selectedModel.rthch, selectedModel.cthch, selectedModel.rthha, selectedModel.cthha,
                                                                 selectedModel.vto, selectedModel.rt, selectedModel.tj, selectedModel.adjust_ratio,
                                                                 selectedModel.dtlimit, selectedModel.dtjmax,  0.0, 0.0,
                                                                 modelFLC, true, selectedModel.ModelName,
                                                                 selectedModel.max_allowed_flc_from_limits, Convert.ToInt32(this.txtBxModelStartsPerHr.Text), tabNumber,
                                                                 starterList);
            
            if (lblModelResult.Text == FileManager.GetString("dlg_no_model"))
            {
                this.txtPowerDissipatedSetFLC.Text = "------";
            }
            else
            {
                this.txtPowerDissipatedSetFLC.Text = flcCalculator.PowerResultSelectModel.ToString("F1");
            }
        }
        /// <summary>
        /// Event handler for when the CalcSelectDialog form is loading
        /// </summary>
        private void CalcSelectDialog_Load(object sender, EventArgs e)
        {
            // Copies the max FLC starts per hour into the select model box before the form
            // appears.
            this.txtBxModelStartsPerHr.Text = this.txtBxStartsPerHr.Text;
        }
        /// <summary>
        /// A select model box, once validated on leaving, refreshes the power figure and copies
        /// its value to the matching max FLC box, so both tabs share the inputs.
        /// </summary>
        private void txtBxModelStrtsPerHr_Validated(object sender, EventArgs e)
        {
            btnCalculatePDSetFLC.PerformClick();
            txtBxStartsPerHr.Text = txtBxModelStartsPerHr.Text;
        }

        /// <summary>
        /// Start current follows the same pattern: refresh the power figure, then copy the value to
        /// the max FLC box.
        /// </summary>
        private void txtBxModelStartCrrnt_Validated(object sender, EventArgs e)
        {
            btnCalculatePDSetFLC.PerformClick();
            txtBxStartCurrent.Text = txtBxModelStartCrrnt.Text;
        }

        private void txtBxModelStartTime_Validated(object sender, EventArgs e)
        {
            btnCalculatePDSetFLC.PerformClick();
            txtBxStartTime.Text = txtBxModelStartTime.Text;
        }

        private void txtBxModelStopTime_Validated(object sender, EventArgs e)
        {
            btnCalculatePDSetFLC.PerformClick();
            txtBxStopTime.Text = txtBxModelStopTime.Text;
        }

        /// <summary>
        /// Copies on Leave without recalculating. The max FLC result updates when that tab is
        /// entered.
        /// </summary>
        private void txtBxModelAmbientTemp_Leave(object sender, EventArgs e)
        {
            txtBxAmbTemp.Text = txtBxModelAmbientTemp.Text;
        }

        /// <summary>
        /// Altitude also reruns the max FLC calculation right away, since that tab's box has just
        /// changed.
        /// </summary>
        private void txtBxModelAltitude_Validated(object sender, EventArgs e)
        {
            txtBxAltitude.Text = txtBxModelAltitude.Text;
            CalculateMaxFLCResults();
        }

        /// <summary>
        /// Copies the stop type state across. The change raises chkBxStopType_CheckedChanged, which
        /// enables or disables the max FLC stop time box and recalculates.
        /// </summary>
        private void chkBxModelStopType_Leave(object sender, EventArgs e)
        {
            if (chkBxModelStopType.Checked == true)
            {
                chkBxStopType.Checked = true;
            }
            else
            {
                chkBxStopType.Checked = false;
            }
        }

        /// <summary>
        /// Copies the inside-delta state across, which raises chkBxInsideDelta_CheckedChanged and a
        /// max FLC recalculation.
        /// </summary>
        private void chkBxModelInsideDelta_Leave(object sender, EventArgs e)
        {
            if (chkBxModelInsideDelta.Checked == true)
            {
                chkBxInsideDelta.Checked = true;
            }
            else
            {
                chkBxInsideDelta.Checked = false;
            }
        }

        /// <summary>
        /// Leave handlers on the max FLC boxes copy the text to the matching select model box.
        /// Leave is raised before Validating, so the copy carries the text as typed, before it is
        /// accepted or restored.
        /// </summary>
        private void txtBxStartsPerHr_Leave(object sender, EventArgs e)
        {
            txtBxModelStartsPerHr.Text = txtBxStartsPerHr.Text;
        }

        private void txtBxStartCurrent_Leave(object sender, EventArgs e)
        {
            txtBxModelStartCrrnt.Text = txtBxStartCurrent.Text;
        }

        private void txtBxStartTime_Leave(object sender, EventArgs e)
        {
            txtBxModelStartTime.Text = txtBxStartTime.Text;
        }

        private void txtBxStopTime_Leave(object sender, EventArgs e)
        {
            txtBxModelStopTime.Text = txtBxStopTime.Text;
        }

        /// <summary>
        /// Ambient temperature is copied after validation, and the max FLC tab is recalculated.
        /// </summary>
        private void txtBxAmbTemp_Validated(object sender, EventArgs e)
        {
            txtBxModelAmbientTemp.Text = txtBxAmbTemp.Text;
            CalculateMaxFLCResults();
        }

        /// <summary>
        /// Altitude is copied across and the model search reruns on the select model tab.
        /// </summary>
        private void txtBxAltitude_Validated(object sender, EventArgs e)
        {
            txtBxModelAltitude.Text = txtBxAltitude.Text;
            FindModel();
        }

        /// <summary>
        /// Mirrors the stop type state onto the select model box. Its handler then refreshes the
        /// power figure and reruns the model search.
        /// </summary>
        private void chkBxStopType_Leave(object sender, EventArgs e)
        {
            if (chkBxStopType.Checked == true)
            {
                chkBxModelStopType.Checked = true;
            }
            else
            {
                chkBxModelStopType.Checked = false;
            }
        }

        /// <summary>
        /// Mirrors the inside-delta state; the select model handler then runs FindModel.
        /// </summary>
        private void chkBxInsideDelta_Leave(object sender, EventArgs e)
        {
            if (chkBxInsideDelta.Checked == true)
            {
                chkBxModelInsideDelta.Checked = true;
            }
            else
            {
                chkBxModelInsideDelta.Checked = false;
            }
        }

        /// <summary>
        /// Event handler called when the Selected Tab index has changed
        /// </summary>
        private void tabCntrlStarter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Entering a tab copies all six inputs, the application index and the voltage index
            // from the other tab, then recalculates. The max FLC tab skips the calculation when
            // its starts-per-hour box is empty.
            if (this.tabCntrlStarter.SelectedTab == this.tabCalcMaxFLC)
            {
                this.txtBxStartsPerHr.Text = this.txtBxModelStartsPerHr.Text;
                this.txtBxStartCurrent.Text = this.txtBxModelStartCrrnt.Text;
                this.txtBxStartTime.Text = this.txtBxModelStartTime.Text;
                this.txtBxStopTime.Text = this.txtBxModelStopTime.Text;
                this.txtBxAmbTemp.Text = this.txtBxModelAmbientTemp.Text;
                this.txtBxAltitude.Text = this.txtBxModelAltitude.Text;
                comboBoxMaxFLCApplications.SelectedIndex = comboBoxApplications.SelectedIndex;
                //syncronize the voltage range between max Flc and select model tab
                comboBoxVoltages.SelectedIndex = comboBoxVoltagesSelectModel.SelectedIndex;
                if (txtBxStartsPerHr.Text == "")
                {
                }
                else
                {
                    CalculateMaxFLCResults();
                }
            }
            else if (this.tabCntrlStarter.SelectedTab == this.tabSelectModel)
            {
                this.txtBxModelStartsPerHr.Text = this.txtBxStartsPerHr.Text;
                this.txtBxModelStartCrrnt.Text = this.txtBxStartCurrent.Text;
                this.txtBxModelStartTime.Text = this.txtBxStartTime.Text;
                this.txtBxModelStopTime.Text = this.txtBxStopTime.Text;
                this.txtBxModelAmbientTemp.Text = this.txtBxAmbTemp.Text;
                this.txtBxModelAltitude.Text = this.txtBxAltitude.Text;
                comboBoxApplications.SelectedIndex = comboBoxMaxFLCApplications.SelectedIndex;
                //syncronize the voltage range between max Flc and select model tab
                comboBoxVoltagesSelectModel.SelectedIndex = comboBoxVoltages.SelectedIndex;
                // The select model tab refreshes its power figure with the copied values.
                btnCalculatePDSetFLC.PerformClick();
            }

            // This compares the visible caption with the literal "Select Model", so it matches
            // only when the translated caption is exactly that text.
            if (tabCntrlStarter.SelectedTab.Text == "Select Model")
            {
                btnCalculatePDSetFLC.PerformClick();
            }
        }

        private void txtBxModelStopTime_TextChanged(object sender, EventArgs e)
        {
            
        }

        private void txtBxModelFLC_Validated(object sender, EventArgs e)
        {
            // A validated FLC refreshes the power figure. The search itself already ran in the
            // Validating handler.
            btnCalculatePDSetFLC.PerformClick();
        }

        private void txtBxStopTime_TextChanged(object sender, EventArgs e)
        {
            // Copies on every text change, including programmatic ones such as the tab-change
            // copy.
            txtBxModelStopTime.Text = txtBxStopTime.Text;
        }

        private void cmbMaxFLCVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The two voltage boxes mirror each other, so both tabs and both reports show the same
            // range.
            comboBoxVoltagesSelectModel.SelectedIndex = comboBoxVoltages.SelectedIndex;
        }

        private void cmbSelectModelVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxVoltages.SelectedIndex = comboBoxVoltagesSelectModel.SelectedIndex;
        }

        private void txtBxAmbTemp_TextChanged(object sender, EventArgs e)
        {
            
        }
        #endregion Event Handler Methods
    }
}
