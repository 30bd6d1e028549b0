/*
 * Modal form for the ventilation calculation. Five text boxes take cabinet width, height, depth,
 * power and maximum temperature rise, and three bordered labels show the surface area, temperature
 * rise and fan flow. The form does no arithmetic. When a box is validated it passes the text, or
 * "-1" when the text is not a number, to the matching public delegate, and the owner writes inputs
 * and results back through write-only string properties. Keystrokes are filtered so the boxes
 * accept digits and editing keys, and Enter forces validation without leaving the box. Copy and
 * Print both format the current inputs and results as plain text.
 */
namespace WinStart
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.ExceptionServices;
    using System.Windows.Forms;
    using WinStartLibrary;

    public class VentDialog : Form
    {
        private Keys validateKey;
        /// <summary>
        /// Set by the owner before the form is shown. Each is invoked without a null check from the
        /// Validating handler of its box.
        /// </summary>
        public WinStartDelegates.DialogUpdateDelegate CabinetWidthUpdated;
        public WinStartDelegates.DialogUpdateDelegate CabinetHeightUpdated;
        public WinStartDelegates.DialogUpdateDelegate CabinetDepthUpdated;
        public WinStartDelegates.DialogUpdateDelegate PowerUpdated;
        private Button btnCopy;
        private Button btnPrint;
        public WinStartDelegates.DialogUpdateDelegate TempRiseUpdated;
        private Label lblCabinetWidth;
        private Label lblCabinetHeight;
        private Label lblCabinetDepth;
        private Label lblPowerD;
        private TextBox txtBxCabinetW;
        private TextBox txtBxCabinetH;
        private TextBox txtBxCabinetD;
        private TextBox txtBxPower;
        private Label lblSrfcArea;
        private Label lblCbntTempRise;
        private Label lblMaxTempRise;
        private Label lblFanFlow;
        /// <summary>
        /// Result labels, written only through the SurfaceArea, CabinetTempRise and MinFanFlow
        /// setters.
        /// </summary>
        private Label lblSrfcAreaResult;
        private Label lblCbntTempRiseResult;
        private TextBox txtBxMaxTempRise;
        private Label lblFanFlowResult;
        private Button btnClose;
        private Container components;
        /// <summary>
        /// Supplies the name and version string for the header of the copied or printed text.
        /// </summary>
        private DistributorRecord distributor;
        /// <summary>
        /// Stays false unless the constructor receives true. It selects the label keys used by
        /// GetEnclosureVentilationCopyPrintText.
        /// </summary>
        private bool imperialUnit;

        /// <summary>
        /// Metric captions are applied first and replaced by imperial ones when Imperial is true,
        /// so the metric keys act as the default. If any step throws, completed stays false and the
        /// finally block disposes the partly built form before the exception leaves the
        /// constructor.
        /// </summary>
        public VentDialog(bool Imperial, DistributorRecord activeDistributor)
        {
            bool completed = false;
            try
            {
                this.InitializeComponent();
                this.lblCabinetWidth.Text = FileManager.GetString("dlg_vent_metric_width");
                this.lblCabinetHeight.Text = FileManager.GetString("dlg_vent_metric_height");
                this.lblCabinetDepth.Text = FileManager.GetString("dlg_vent_metric_depth");
                this.lblSrfcArea.Text = FileManager.GetString("dlg_vent_metric_surf");
                this.lblFanFlow.Text = FileManager.GetString("dlg_vent_metric_flow");
                this.Text = FileManager.GetString("menu_vent_metric");
                this.lblPowerD.Text = FileManager.GetString("dlg_vent_power");
                this.lblCbntTempRise.Text = FileManager.GetString("dlg_vent_rise");
                this.lblMaxTempRise.Text = FileManager.GetString("dlg_vent_maxrise");
                this.btnClose.Text = FileManager.GetString("dlg_close");
                this.btnCopy.Text = FileManager.GetString("dlg_copy");
                this.btnPrint.Text = FileManager.GetString("dlg_print");
                this.distributor = activeDistributor;
                if (Imperial)
                {
                    this.lblCabinetWidth.Text = FileManager.GetString("dlg_vent_imperial_width");
                    this.lblCabinetHeight.Text = FileManager.GetString("dlg_vent_imperial_height");
                    this.lblCabinetDepth.Text = FileManager.GetString("dlg_vent_imperial_depth");
                    this.lblSrfcArea.Text = FileManager.GetString("dlg_vent_imperial_surf");
                    this.lblFanFlow.Text = FileManager.GetString("dlg_vent_imperial_flow");
                    this.Text = FileManager.GetString("menu_vent_imperial");
                    this.imperialUnit = Imperial;
                }
                completed = true;
            }
            finally
            {
                if (!completed)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// The setters only change the text and do not raise Validating, so the owner can set
        /// values without triggering its own callbacks.
        /// </summary>
        public string CabinetWidth
        {
            set
            {
                this.txtBxCabinetW.Text = value;
            }
        }

        public string CabinetHeight
        {
            set
            {
                this.txtBxCabinetH.Text = value;
            }
        }

        public string CabinetDepth
        {
            set
            {
                this.txtBxCabinetD.Text = value;
            }
        }

        public string Power
        {
            set
            {
                this.txtBxPower.Text = value;
            }
        }

        public string SurfaceArea
        {
            set
            {
                this.lblSrfcAreaResult.Text = value;
            }
        }

        public string CabinetTempRise
        {
            set
            {
                this.lblCbntTempRiseResult.Text = value;
            }
        }

        public string MaxTempRise
        {
            set
            {
                this.txtBxMaxTempRise.Text = value;
            }
        }

        public string MinFanFlow
        {
            set
            {
                this.lblFanFlowResult.Text = value;
            }
        }

        /// <summary>
        /// Written by the key handler: Return on Enter, Tab for other non-digit keys.
        /// </summary>
        public Keys ValidateKey
        {
            get
            {
                return this.validateKey;
            }
            set
            {
                this.validateKey = value;
            }
        }

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// Lays out all controls from the form's resources. It wires each input box to the shared
        /// key filter and to its own Validating handler, and each button to its Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(VentDialog));
            this.lblCabinetWidth = new Label();
            this.lblCabinetHeight = new Label();
            this.lblCabinetDepth = new Label();
            this.lblPowerD = new Label();
            this.txtBxCabinetW = new TextBox();
            this.txtBxCabinetH = new TextBox();
            this.txtBxCabinetD = new TextBox();
            this.txtBxPower = new TextBox();
            this.lblSrfcArea = new Label();
            this.lblCbntTempRise = new Label();
            this.lblMaxTempRise = new Label();
            this.lblFanFlow = new Label();
            this.lblSrfcAreaResult = new Label();
            this.lblCbntTempRiseResult = new Label();
            this.txtBxMaxTempRise = new TextBox();
            this.lblFanFlowResult = new Label();
            this.btnClose = new Button();
            this.btnCopy = new Button();
            this.btnPrint = new Button();
            base.SuspendLayout();
            manager.ApplyResources(this.lblCabinetWidth, "lblCabinetWidth");
            this.lblCabinetWidth.Name = "lblCabinetWidth";
            manager.ApplyResources(this.lblCabinetHeight, "lblCabinetHeight");
            this.lblCabinetHeight.Name = "lblCabinetHeight";
            manager.ApplyResources(this.lblCabinetDepth, "lblCabinetDepth");
            this.lblCabinetDepth.Name = "lblCabinetDepth";
            manager.ApplyResources(this.lblPowerD, "lblPowerD");
            this.lblPowerD.Name = "lblPowerD";
            manager.ApplyResources(this.txtBxCabinetW, "txtBxCabinetW");
            this.txtBxCabinetW.Name = "txtBxCabinetW";
            this.txtBxCabinetW.KeyDown += new KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxCabinetW.Validating += new CancelEventHandler(this.txtBxCabinetW_Validating);
            manager.ApplyResources(this.txtBxCabinetH, "txtBxCabinetH");
            this.txtBxCabinetH.Name = "txtBxCabinetH";
            this.txtBxCabinetH.KeyDown += new KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxCabinetH.Validating += new CancelEventHandler(this.txtBxCabinetH_Validating);
            manager.ApplyResources(this.txtBxCabinetD, "txtBxCabinetD");
            this.txtBxCabinetD.Name = "txtBxCabinetD";
            this.txtBxCabinetD.KeyDown += new KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxCabinetD.Validating += new CancelEventHandler(this.txtBxCabinetD_Validating);
            manager.ApplyResources(this.txtBxPower, "txtBxPower");
            this.txtBxPower.Name = "txtBxPower";
            this.txtBxPower.KeyDown += new KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxPower.Validating += new CancelEventHandler(this.txtBxPower_Validating);
            manager.ApplyResources(this.lblSrfcArea, "lblSrfcArea");
            this.lblSrfcArea.Name = "lblSrfcArea";
            manager.ApplyResources(this.lblCbntTempRise, "lblCbntTempRise");
            this.lblCbntTempRise.Name = "lblCbntTempRise";
            manager.ApplyResources(this.lblMaxTempRise, "lblMaxTempRise");
            this.lblMaxTempRise.Name = "lblMaxTempRise";
            manager.ApplyResources(this.lblFanFlow, "lblFanFlow");
            this.lblFanFlow.Name = "lblFanFlow";
            this.lblSrfcAreaResult.BorderStyle = BorderStyle.Fixed3D;
            manager.ApplyResources(this.lblSrfcAreaResult, "lblSrfcAreaResult");
            this.lblSrfcAreaResult.Name = "lblSrfcAreaResult";
            this.lblCbntTempRiseResult.BorderStyle = BorderStyle.Fixed3D;
            manager.ApplyResources(this.lblCbntTempRiseResult, "lblCbntTempRiseResult");
            this.lblCbntTempRiseResult.Name = "lblCbntTempRiseResult";
            manager.ApplyResources(this.txtBxMaxTempRise, "txtBxMaxTempRise");
            this.txtBxMaxTempRise.Name = "txtBxMaxTempRise";
            this.txtBxMaxTempRise.KeyDown += new KeyEventHandler(this.TextBox_KeyDownValidation);
            this.txtBxMaxTempRise.Validating += new CancelEventHandler(this.txtBxMaxTempRise_Validating);
            this.lblFanFlowResult.BorderStyle = BorderStyle.Fixed3D;
            manager.ApplyResources(this.lblFanFlowResult, "lblFanFlowResult");
            this.lblFanFlowResult.Name = "lblFanFlowResult";
            manager.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            manager.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
            manager.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.btnPrint);
            base.Controls.Add(this.btnCopy);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.lblFanFlowResult);
            base.Controls.Add(this.txtBxMaxTempRise);
            base.Controls.Add(this.lblCbntTempRiseResult);
            base.Controls.Add(this.lblSrfcAreaResult);
            base.Controls.Add(this.lblFanFlow);
            base.Controls.Add(this.lblMaxTempRise);
            base.Controls.Add(this.lblCbntTempRise);
            base.Controls.Add(this.lblSrfcArea);
            base.Controls.Add(this.txtBxPower);
            base.Controls.Add(this.txtBxCabinetD);
            base.Controls.Add(this.txtBxCabinetH);
            base.Controls.Add(this.txtBxCabinetW);
            base.Controls.Add(this.lblPowerD);
            base.Controls.Add(this.lblCabinetDepth);
            base.Controls.Add(this.lblCabinetHeight);
            base.Controls.Add(this.lblCabinetWidth);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.Name = "VentDialog";
            base.ShowInTaskbar = false;
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Abort is the result that the modal ShowDialog call returns when the form is closed
            // with this button.
            base.DialogResult = DialogResult.Abort;
            base.Close();
        }

        /// <summary>
        /// On Enter, focus moves to the next control and straight back, which makes the box raise
        /// Validating and recalculate while the cursor stays in it; the key press is suppressed.
        /// Other keys that are not top-row digits are suppressed unless they are keypad digits,
        /// Backspace, Delete or an arrow key (Left through Down). So keys such as the decimal point
        /// or minus sign are blocked.
        /// </summary>
        private void TextBox_KeyDownValidation(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ValidateKey = Keys.Return;
                base.SelectNextControl(base.ActiveControl, true, true, false, true);
                base.SelectNextControl(base.ActiveControl, false, true, false, true);
                e.SuppressKeyPress = true;
            }
            else if ((e.KeyCode < Keys.D0) || (e.KeyCode > Keys.D9))
            {
                this.ValidateKey = Keys.Tab;
                if (((e.KeyCode < Keys.NumPad0) || (e.KeyCode > Keys.NumPad9)) && ((((e.KeyCode != Keys.Back) && ((e.KeyCode < Keys.Left) || (e.KeyCode > Keys.Down))) && (e.KeyCode != Keys.Delete)) && (e.KeyCode != Keys.Return)))
                {
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// e.Cancel is never set, so focus always leaves the box. An invalid entry is reported as
        /// "-1", and the owner decides whether to reject it.
        /// </summary>
        private void txtBxCabinetW_Validating(object sender, CancelEventArgs e)
        {
            if (!this.ValidateNumericText(this.txtBxCabinetW.Text))
            {
                this.CabinetWidthUpdated("-1");
            }
            else
            {
                this.CabinetWidthUpdated(this.txtBxCabinetW.Text);
            }
        }

        private void txtBxCabinetH_Validating(object sender, CancelEventArgs e)
        {
            if (!this.ValidateNumericText(this.txtBxCabinetH.Text))
            {
                this.CabinetHeightUpdated("-1");
            }
            else
            {
                this.CabinetHeightUpdated(this.txtBxCabinetH.Text);
            }
        }

        private void txtBxCabinetD_Validating(object sender, CancelEventArgs e)
        {
            if (!this.ValidateNumericText(this.txtBxCabinetD.Text))
            {
                this.CabinetDepthUpdated("-1");
            }
            else
            {
                this.CabinetDepthUpdated(this.txtBxCabinetD.Text);
            }
        }

        private void txtBxPower_Validating(object sender, CancelEventArgs e)
        {
            if (!this.ValidateNumericText(this.txtBxPower.Text))
            {
                this.PowerUpdated("-1");
            }
            else
            {
                this.PowerUpdated(this.txtBxPower.Text);
            }
        }

        private void txtBxMaxTempRise_Validating(object sender, CancelEventArgs e)
        {
            if (!this.ValidateNumericText(this.txtBxMaxTempRise.Text))
            {
                this.TempRiseUpdated("-1");
            }
            else
            {
                this.TempRiseUpdated(this.txtBxMaxTempRise.Text);
            }
        }

        /// <summary>
        /// Accepts any text that double.TryParse accepts with the current culture, including
        /// decimals. Empty text fails and is reported as "-1".
        /// </summary>
        private bool ValidateNumericText(string value)
        {
            double parsed;
            return double.TryParse(value, out parsed);
        }

        /// <summary>
        /// Builds a header from the distributor name, the application name and version, and the
        /// current date and time. It then adds the window title and one "label: value" line for
        /// each input and result, taking the label keys from the imperial or metric set. The values
        /// are the current box and label texts, so the fan flow line has an empty value when no fan
        /// is needed.
        /// </summary>
        private string GetEnclosureVentilationCopyPrintText()
        {
            string outputText = this.distributor.DistributorName + " " + FileManager.GetString("clip_starter_selection") + "\n";
            outputText = outputText + FileManager.ApplicationName + ": " + FileManager.GetString("clip_version") + " " + this.distributor.ApplicationVersionString + "\n";
            DateTime timeNow = DateTime.Now;
            DateTime dateNow = DateTime.Now;
            outputText = outputText + FileManager.GetString("clip_date_time") + ": " + dateNow.ToLongDateString() + ", " + timeNow.ToShortTimeString() + "\n\n";
            outputText = outputText + this.Text + "\n";
            if (this.imperialUnit == true)
            {
                outputText = outputText + FileManager.GetString("dlg_vent_imperial_width") + ": " + this.txtBxCabinetW.Text + "\n";
                outputText = outputText + FileManager.GetString("dlg_vent_imperial_height") + ": " + this.txtBxCabinetH.Text + "\n";
                outputText = outputText + FileManager.GetString("dlg_vent_imperial_depth") + ": " + this.txtBxCabinetD.Text + "\n";
                outputText = outputText + FileManager.GetString("dlg_vent_power") + ": " + this.txtBxPower.Text + "\n";
                outputText = outputText + FileManager.GetString("dlg_vent_imperial_surf") + ": " + this.lblSrfcAreaResult.Text + "\n";
                outputText = outputText + FileManager.GetString("dlg_vent_rise") + ": " + this.lblCbntTempRiseResult.Text + "\n";
                outputText = outputText + FileManager.GetString("dlg_vent_maxrise") + ": " + this.txtBxMaxTempRise.Text + "\n";
                outputText = outputText + FileManager.GetString("dlg_vent_imperial_flow") + ": " + this.lblFanFlowResult.Text + "\n";
                return outputText;
            }
            outputText = outputText + FileManager.GetString("dlg_vent_metric_width") + ": " + this.txtBxCabinetW.Text + "\n";
            outputText = outputText + FileManager.GetString("dlg_vent_metric_height") + ": " + this.txtBxCabinetH.Text + "\n";
            outputText = outputText + FileManager.GetString("dlg_vent_metric_depth") + ": " + this.txtBxCabinetD.Text + "\n";
            outputText = outputText + FileManager.GetString("dlg_vent_power") + ": " + this.txtBxPower.Text + "\n";
            outputText = outputText + FileManager.GetString("dlg_vent_metric_surf") + ": " + this.lblSrfcAreaResult.Text + "\n";
            outputText = outputText + FileManager.GetString("dlg_vent_rise") + ": " + this.lblCbntTempRiseResult.Text + "\n";
            outputText = outputText + FileManager.GetString("dlg_vent_maxrise") + ": " + this.txtBxMaxTempRise.Text + "\n";
            outputText = outputText + FileManager.GetString("dlg_vent_metric_flow") + ": " + this.lblFanFlowResult.Text + "\n";
            return outputText;
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // The clipboard receives the same text that Print sends to the printer.
            Clipboard.SetDataObject(this.GetEnclosureVentilationCopyPrintText());
            WinStartMessage.ShowInfo(FileManager.GetString("dlg_clipboard_mssg"));
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintManager manager = new PrintManager();
            manager.PrintPage(FileManager.ApplicationName + " " + FileManager.GetString("clip_starter_selection"), this.GetEnclosureVentilationCopyPrintText());
        }

        /// <summary>
        /// Disposes the components container before the base form. The finally block ensures
        /// base.Dispose still runs if that throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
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
    }
}
