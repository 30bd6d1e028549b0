/*
 * Drives the enclosure ventilation dialog. It opens a VentDialog with default cabinet dimensions,
 * power and allowed temperature rise. It then computes an equivalent surface area, the resulting
 * temperature rise and, when that rise exceeds the allowed maximum, a minimum fan flow, and writes
 * these results back into the dialog. The dialog calls back into the five On...Updated handlers
 * whenever an input box is validated. Each handler range-checks the integer value, stores it in
 * the matching field and reruns the calculation for the unit system chosen when the dialog was
 * opened. The numeric fields hold the last accepted inputs, so a rejected entry can be restored
 * from them.
 */
namespace WinStart
{
    using System;
    using System.Windows.Forms;
    using WinStartLibrary;

    public class CalculateVent
    {
        /// <summary>
        /// Last accepted height, width, depth and power, in the units typed into the dialog (inches
        /// for imperial, millimetres for metric). Each calculation rereads all four.
        /// </summary>
        private double H1;
        private double W1;
        private double D1;
        private double P1;
        /// <summary>
        /// Results of the most recent calculation, kept between handler calls.
        /// </summary>
        private double EquivalentArea;
        private double DeltaTemp;
        /// <summary>
        /// Allowed temperature rise. A computed rise above it causes a fan flow to be shown.
        /// </summary>
        private double MaxDeltaTemp;
        /// <summary>
        /// Fixed for the life of the dialog by ShowDialog. Every handler uses it to pick the
        /// imperial or the metric calculation.
        /// </summary>
        private bool Imperial;
        private VentDialog VentDlg;
        private DistributorRecord distributor;

        public CalculateVent()
        {
        }

        /// <summary>
        /// The callbacks are attached before the defaults are written. The fields and the text
        /// boxes get the same default values, so the first calculation matches what the user sees.
        /// VentDlg must exist before CalcVentilation or CalcVentilationImperial runs, because both
        /// write their results into it.
        /// </summary>
        public void ShowDialog(bool Imperial, DistributorRecord activeDistributor)
        {
            this.VentDlg = new VentDialog(Imperial, activeDistributor);
            this.VentDlg.CabinetWidthUpdated = new WinStartDelegates.DialogUpdateDelegate(this.OnCabinetWidthUpdated);
            this.VentDlg.CabinetHeightUpdated = new WinStartDelegates.DialogUpdateDelegate(this.OnCabinetHeightUpdated);
            this.VentDlg.CabinetDepthUpdated = new WinStartDelegates.DialogUpdateDelegate(this.OnCabinetDepthUpdated);
            this.VentDlg.PowerUpdated = new WinStartDelegates.DialogUpdateDelegate(this.OnCabinetPowerUpdated);
            this.VentDlg.TempRiseUpdated = new WinStartDelegates.DialogUpdateDelegate(this.OnCabinetTempRiseUpdated);
            this.Imperial = Imperial;
            if (this.Imperial == true)
            {
                this.VentDlg.CabinetWidth = "24";
                this.W1 = 24.0;
                this.VentDlg.CabinetDepth = "12";
                this.D1 = 12.0;
                this.VentDlg.CabinetHeight = "24";
                this.H1 = 24.0;
                this.VentDlg.Power = "500";
                this.P1 = 500.0;
                this.VentDlg.MaxTempRise = "5";
                this.MaxDeltaTemp = 5.0;
                // Runs once before the dialog is shown, so the result labels are already filled
                // when it opens.
                this.CalcVentilationImperial();
            }
            else
            {
                this.VentDlg.CabinetWidth = "600";
                this.W1 = 600.0;
                this.VentDlg.CabinetDepth = "300";
                this.D1 = 300.0;
                this.VentDlg.CabinetHeight = "600";
                this.H1 = 600.0;
                this.VentDlg.Power = "500";
                this.P1 = 500.0;
                this.VentDlg.MaxTempRise = "5";
                this.MaxDeltaTemp = 5.0;
                this.CalcVentilation();
            }
            // Blocks until the modal dialog closes, and the form is disposed afterwards. All
            // recalculation during that time happens through the callbacks.
            this.VentDlg.ShowDialog();
            this.VentDlg.Dispose();
        }

        /// <summary>
        /// Divides the inch values by 12 to get feet, so the displayed area is in square feet. The
        /// area is then multiplied by 25.4² × 12² / 10⁶ to turn it into square metres before power
        /// is divided by it. With the defaults 24 × 24 × 12 in and 500 W: feet 2, 2, 1; area
        /// 1.8·2·3 + 1.4·2·1 = 13.6; rise = 500 / (5.5 · 13.6 · 0.0929) ≈ 71.95. That is above 5,
        /// so fan flow = 0.01 · 500 · 35.315 · 5 / 5 ≈ 176.6.
        /// </summary>
        private void CalcVentilationImperial()
        {
            this.EquivalentArea = this.CalcEquivArea((this.W1 / 12.0), (this.H1 / 12.0), (this.D1 / 12.0), 1);
            this.DeltaTemp = this.P1 / (5.5 * this.EquivalentArea * 25.4 * 25.4 * 12.0 * 12.0 / 1000.0 / 1000.0);
            this.VentDlg.SurfaceArea = this.EquivalentArea.ToString("F2");
            this.VentDlg.CabinetTempRise = this.DeltaTemp.ToString("F2");
            if (this.DeltaTemp > this.MaxDeltaTemp)
            {
                double fanFlow = 0.01 * ((this.P1 * 35.315) * 5.0) / this.MaxDeltaTemp;
                this.VentDlg.MinFanFlow = fanFlow.ToString("F2");
            }
            else
            {
                // An empty string clears the fan flow label when the rise is within the limit.
                this.VentDlg.MinFanFlow = "";
            }
        }

        /// <summary>
        /// Divides the millimetre values by 1000 to get metres. With the defaults 600 × 600 × 300
        /// mm and 500 W: area = 1.8·0.6·0.9 + 1.4·0.6·0.3 = 1.224, and rise = 500 / (5.5 · 1.224) ≈
        /// 74.27. That is above 5, so fan flow = 0.01 · 500 · 5 / 5 = 5.00.
        /// </summary>
        private void CalcVentilation()
        {
            this.EquivalentArea = this.CalcEquivArea((this.W1 / 1000.0), (this.H1 / 1000.0), (this.D1 / 1000.0), 1);
            this.DeltaTemp = this.CalcTempRise(this.EquivalentArea, this.P1);
            this.VentDlg.SurfaceArea = this.EquivalentArea.ToString("F2");
            this.VentDlg.CabinetTempRise = this.DeltaTemp.ToString("F2");
            if (this.DeltaTemp > this.MaxDeltaTemp)
            {
                double fanFlow = 0.01 * this.P1 * 5.0 / this.MaxDeltaTemp;
                this.VentDlg.MinFanFlow = fanFlow.ToString("F2");
            }
            else
            {
                this.VentDlg.MinFanFlow = "";
            }
        }

        /// <summary>
        /// Mount chooses one of four formulas that weight different pairs of faces by 1.8 or 1.4.
        /// The calls in this class pass 1, which selects case 0 after the subtraction. A Mount
        /// outside 1–4 matches no case and returns 0.
        /// </summary>
        private double CalcEquivArea(double W, double H, double D, int Mount)
        {
            double equivArea = 0.0;
            switch (Mount - 1)
            {
                case 0:
                    {
                        equivArea = ((1.8 * H) * (W + D)) + ((1.4 * W) * D);
                        break;
                    }
                case 1:
                    {
                        equivArea = ((1.4 * W) * (H + D)) + ((1.8 * D) * H);
                        break;
                    }
                case 2:
                    {
                        equivArea = ((1.4 * D) * (H + W)) + ((1.8 * W) * H);
                        break;
                    }
                case 3:
                    {
                        equivArea = ((1.4 * H) * (W + D)) + ((1.4 * W) * D);
                        break;
                    }
            }
            return equivArea;
        }

        /// <summary>
        /// Same form as the metric rise in CalcVentilation: power divided by 5.5 times the area.
        /// </summary>
        private double CalcTempRise(double EquivArea, double Power)
        {
            return Power / (5.5 * EquivArea);
        }

        /// <summary>
        /// Text that is not an integer becomes -1 and so falls into the out-of-range branch. This
        /// includes decimals such as "12.5", which the dialog's own check accepts. A rejected value
        /// shows a warning and puts the last accepted width back into the box, leaving W1 and the
        /// results unchanged.
        /// </summary>
        private void OnCabinetWidthUpdated(string NewValue)
        {
            int value;
            if (!int.TryParse(NewValue, out value))
            {
                value = -1;
            }
            if (value < 1 || value > 10000)
            {
                this.ShowIntegerWarning(1, 10000);
                this.VentDlg.CabinetWidth = this.W1.ToString();
            }
            else
            {
                this.W1 = value;
                if (this.Imperial == true)
                {
                    this.CalcVentilationImperial();
                }
                else
                {
                    this.CalcVentilation();
                }
            }
        }

        private void OnCabinetHeightUpdated(string NewValue)
        {
            int value;
            if (!int.TryParse(NewValue, out value))
            {
                value = -1;
            }
            if (value < 1 || value > 10000)
            {
                this.ShowIntegerWarning(1, 10000);
                this.VentDlg.CabinetHeight = this.H1.ToString();
            }
            else
            {
                this.H1 = value;
                if (this.Imperial == true)
                {
                    this.CalcVentilationImperial();
                }
                else
                {
                    this.CalcVentilation();
                }
            }
        }

        private void OnCabinetDepthUpdated(string NewValue)
        {
            int value;
            if (!int.TryParse(NewValue, out value))
            {
                value = -1;
            }
            if (value < 1 || value > 10000)
            {
                this.ShowIntegerWarning(1, 10000);
                this.VentDlg.CabinetDepth = this.D1.ToString();
            }
            else
            {
                this.D1 = value;
                if (this.Imperial == true)
                {
                    this.CalcVentilationImperial();
                }
                else
                {
                    this.CalcVentilation();
                }
            }
        }

        /// <summary>
        /// Same pattern as the dimension handlers, but the upper limit is 9999.
        /// </summary>
        private void OnCabinetPowerUpdated(string NewValue)
        {
            int value;
            if (!int.TryParse(NewValue, out value))
            {
                value = -1;
            }
            if (value < 1 || value > 9999)
            {
                this.ShowIntegerWarning(1, 9999);
                this.VentDlg.Power = this.P1.ToString();
            }
            else
            {
                this.P1 = value;
                if (this.Imperial == true)
                {
                    this.CalcVentilationImperial();
                }
                else
                {
                    this.CalcVentilation();
                }
            }
        }

        /// <summary>
        /// MaxDeltaTemp is compared with the computed rise and used as the divisor for the fan
        /// flow. The lower bound of 1 keeps that divisor from being zero.
        /// </summary>
        private void OnCabinetTempRiseUpdated(string NewValue)
        {
            int value;
            if (!int.TryParse(NewValue, out value))
            {
                value = -1;
            }
            if (value < 1 || value > 10000)
            {
                this.ShowIntegerWarning(1, 10000);
                this.VentDlg.MaxTempRise = this.MaxDeltaTemp.ToString();
            }
            else
            {
                this.MaxDeltaTemp = value;
                if (this.Imperial == true)
                {
                    this.CalcVentilationImperial();
                }
                else
                {
                    this.CalcVentilation();
                }
            }
        }

        /// <summary>
        /// Fills the localized message by replacing the letters X and Y with the lower and upper
        /// bounds, for example "1" and "10000".
        /// </summary>
        private void ShowIntegerWarning(int value1, int value2)
        {
            string message = FileManager.GetString("dlg_please_enter_int");
            message = message.Replace("X", value1.ToString());
            message = message.Replace("Y", value2.ToString());
            WinStartMessage.ShowWarning(message);
        }
    }
}
