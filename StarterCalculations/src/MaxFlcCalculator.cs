/*
 * Solves for a maximum full-load current by iterating first-order thermal models of the power
 * devices until a target temperature settles, then applies current caps and formats a rating
 * string. Callers set the duty-cycle inputs through the properties (start ratio, times, frequency,
 * ambient, altitude, wiring and bypass flags), call calc_max_flc or calc_max_flc_lv2012, then read
 * FLCResult, the temperature lists, GetIECResult or GetPowerResult. Both solvers use the altitude
 * correction in CheckRthha, and the LV2012 solver also uses the CalcHeating/CalcCooling helpers.
 * Results and intermediate temperatures live in instance fields, so each call overwrites what the
 * previous call left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace StarterCalculations
{
    public class MaxFlcCalculator
    {
        #region Fields

        private double start_freq;
        private double start_current;
        private double start_ratio;
        private double start_time;
        private double stop_time;
        private double off_time;
        private double run_time;
        private double amb_temp;

        private bool sixWire;
        private bool bypassed;
        private double altitude;

        /// <summary>
        /// Heatsink temperatures at the end of each duty-cycle phase, held as rises above ambient:
        /// the off phase decays toward zero and calc_start_junct_temp adds amb_temp separately.
        /// </summary>
        private double hsOffTemp;
        private double hsStartTemp;
        private double hsRunTemp;
        private double hsStopTemp;

        /// <summary>
        /// The current being solved for; calc_max_flc and the check methods adjust it in place, and
        /// calc_max_flc_lv2012 overwrites it with its result.
        /// </summary>
        private double full_load_I;
        private double modelNumberRG;
        private int finalIterationCount;
        private double full_load_power;
        private double full_load_powerRG;
        /// <summary>
        /// Power limits set by calc_max_flc_lv2012 from MaxAllowedFLC on tab 0 or from max_current
        /// on other tabs; they are only exposed through properties and do not feed the iteration.
        /// </summary>
        private double full_load_power_selectModelRG;

        /// <summary>
        /// Per-pass histories, replaced only when calc_max_flc gets initialFLC above zero;
        /// otherwise the properties return the lists from an earlier call, or null.
        /// </summary>
        private List<double> offHsTemperatures;
        private List<double> startHsTemperatures;
        private List<double> stopHsTemperatures;
        private List<double> runHsTemperatures;
        private List<double> scrTemperatures;

        private bool inside_delta_checked;
        private double power_start;
        private double power_run;
        /// <summary>
        /// Values from the previous inner pass, compared with the new ones to decide when the cycle
        /// has settled.
        /// </summary>
        private double last_hsStartTemp;
        private double last_hsStopTemp;

        private double junct_temp;
        private double hs_temp;

        #endregion

        #region Properties

        public double StartFrequency
        {
            get { return start_freq; }
            set { start_freq = value; }
        }

        public double StartCurrent
        {
            get { return start_current; }
            set { start_current = value; }
        }

        public double StartRatio
        {
            get { return start_ratio; }
            set { start_ratio = value; }
        }

        public double StartTime
        {
            get { return start_time; }
            set { start_time = value; }
        }

        public double StopTime
        {
            get { return stop_time; }
            set { stop_time = value; }
        }

        public double OffTime
        {
            get { return off_time; }
            set { off_time = value; }
        }

        public double RunTime
        {
            get { return run_time; }
            set { run_time = value; }
        }

        public double AmbientTemp
        {
            get { return amb_temp; }
            set { amb_temp = value; }
        }

        public bool SixWire
        {
            get { return sixWire; }
            set { sixWire = value; }
        }

        public bool Bypassed
        {
            get { return bypassed; }
            set { bypassed = value; }
        }

        public double Altitude
        {
            get { return altitude; }
            set { altitude = value; }
        }

        public double HsOffTemp
        {
            get { return hsOffTemp; }
        }

        public double HsStartTemp
        {
            get { return hsStartTemp; }
        }

        public double HsRunTemp
        {
            get { return hsRunTemp; }
        }

        public double HsStopTemp
        {
            get { return hsStopTemp; }
        }

        public double FLCResult
        {
            get { return full_load_I; }
        }

        public double ModelNumberRG
        {
            get { return modelNumberRG; }
        }

        /// <summary>
        /// Counts inner passes of the last outer pass of calc_max_flc, since it is reset at the
        /// start of every outer pass.
        /// </summary>
        public double FinalIterationCount
        {
            get { return finalIterationCount; }
        }

        public double PowerResult
        {
            get { return full_load_powerRG; }
        }

        public double PowerResultSelectModel
        {
            get { return full_load_power_selectModelRG; }
        }

        public List<double> OffHsTemperatures
        {
            get { return offHsTemperatures; }
        }

        public List<double> StartHsTemperatures
        {
            get { return startHsTemperatures; }
        }

        public List<double> StopHsTemperatures
        {
            get { return stopHsTemperatures; }
        }

        public List<double> RunHsTemperatures
        {
            get { return runHsTemperatures; }
        }

        public List<double> SCRTemperatures
        {
            get { return scrTemperatures; }
        }

        public bool InsideDeltaChecked
        {
            get { return inside_delta_checked; }
            set { inside_delta_checked = value; }
        }

        #endregion

        public MaxFlcCalculator()
        {
        }

        /// <summary>
        /// Searches for the full-load current whose start-phase junction temperature lands within
        /// 0.1 of tj, then scales it by adjust_ratio and lowers it through the continuous-current,
        /// RMS and optional max_current limits. A positive initialFLC instead evaluates a single
        /// outer pass and records the temperature histories.
        /// </summary>
        public double calc_max_flc(double initialFLC, double vto, double rt, double rthjc, double rthch, double av_current, double rms_current,
                                      double rthha, double mass, double tj, double max_current, bool check_max_current, double adjust_ratio)
        {
            // Clearing all solver state lets a second call start from zero rises; junct_temp at 0
            // also means the first outer pass raises the current, by 0.101 when tj is above 1.
            hsOffTemp = 0.0;
            hsStartTemp = 0.0;
            hsRunTemp = 0.0;
            hsStopTemp = 0.0;
            last_hsStartTemp = 0.0;
            last_hsStopTemp = 0.0;
            hs_temp = 0.0;
            junct_temp = 0.0;
            power_start = 0.0;
            power_run = 0.0;

            // The altitude correction is applied once here, and every heatsink formula below
            // receives altRthha instead of rthha.
            double altRthha = CheckRthha(rthha);

            full_load_I = initialFLC;

            double heating1 = CalcHeating(0, 15, 0.43, 800, 1260, 1);
            double cooling1 = CalcCooling(585, 0.43, 800, heating1);

            double heating2 = CalcHeating(0, 15, 0.021, 300, 1260, 1);
            double cooling2 = CalcCooling(585, 0.021, 300, heating2);

            double heating3 = CalcHeating(0, 15, 0.039, 3, 1260, 1);
            double cooling3 = CalcCooling(585, 0.039, 3, heating3);

            double heating1b = CalcHeating(cooling1, 15, 0.43, 800, 1260, 1);
            double cooling1b = CalcCooling(585, 0.43, 800, heating1b);

            double heating2b = CalcHeating(cooling2, 15, 0.021, 300, 1260, 1);
            double cooling2b = CalcCooling(585, 0.021, 300, heating2b);

            double heating3b = CalcHeating(cooling3, 15, 0.039, 3, 1260, 1);
            double cooling3b = CalcCooling(585, 0.039, 3, heating3b);

            double counter;

            // Fresh lists are created only for a recorded run, so a search call with initialFLC of
            // zero or less keeps the previous histories untouched.
            if (initialFLC > 0)
            {
                offHsTemperatures = new List<double>();
                startHsTemperatures = new List<double>();
                stopHsTemperatures = new List<double>();
                runHsTemperatures = new List<double>();
                scrTemperatures = new List<double>();
            }

            counter = 0;
            finalIterationCount = 0;
            do
            {
                // Step sizes depend on the error: below tj-1 both increments apply (0.101 per
                // pass), between tj-1 and tj-0.1 only 0.001, and above tj+0.1 the current drops by
                // a whole 1.
                if (junct_temp < (tj - 1.0))
                    full_load_I += 0.1;

                if (junct_temp < (tj - 0.1))
                    full_load_I += 0.001;

                if (junct_temp > (tj + 0.1))
                    full_load_I--;

                // Both powers depend on full_load_I, so they are recomputed after each adjustment
                // and before the heatsink cycle that uses them.
                power_start = calc_start_power(vto, rt);
                power_run = calc_run_power(vto, rt);

                // Resetting these starts each thermal cycle from a cold heatsink; hsStopTemp at 0
                // makes the first off temperature 0.
                hsStartTemp = 0;
                hsStopTemp = 0;
                finalIterationCount = 0;
                // Runs off, start, run and stop in that order, each reading the temperature the
                // previous step produced, with off decaying from the prior pass's stop value. It
                // repeats until hsStartTemp moves less than about 0.1%; for a start rise of 50 the
                // previous value must lie between 49.95 and about 50.05.
                do
                {
                    hsOffTemp = CalcHsOffTemp(altRthha, mass);

                    last_hsStartTemp = hsStartTemp;
                    hsStartTemp = CalcHsStartTemp(altRthha, mass);

                    hsRunTemp = CalcHsRunTemp(altRthha, mass);

                    last_hsStopTemp = hsStopTemp;
                    hsStopTemp = CalcHsStopTemp(altRthha, mass);

                    finalIterationCount++;

                    if (initialFLC > 0)
                    {
                        offHsTemperatures.Add(hsOffTemp);
                        startHsTemperatures.Add(hsStartTemp);
                        stopHsTemperatures.Add(hsStopTemp);
                        runHsTemperatures.Add(hsRunTemp);

                        // Junction temperature at the end of the start phase: start power across
                        // junction-case and case-heatsink resistances, plus the heatsink rise and
                        // ambient.
                        hs_temp = hsStartTemp;
                        junct_temp = calc_start_junct_temp(rthjc, rthch);

                        scrTemperatures.Add(junct_temp); // added for SCR temperatures, for output Temperature table
                    }

                }
                while ((Math.Abs(last_hsStartTemp) < Math.Abs(hsStartTemp * 0.999)) || (Math.Abs(last_hsStartTemp) > Math.Abs(hsStartTemp / 0.999)));


                // A recorded run stops after one outer pass, so the result is initialFLC plus the
                // first-pass step, not a converged limit.
                if (initialFLC > 0)
                {
                    break;

                }

                // Caps the search at nine million outer passes so a target that cannot be reached
                // still ends.
                if ((counter += 1) > 9000000)
                    break;

                // The loop test needs the junction temperature from the settled cycle, since in
                // search mode the inner loop does not compute it.
                hs_temp = hsStartTemp;
                junct_temp = calc_start_junct_temp(rthjc, rthch); // recalculate using recent hsStartTemp
            }
            while ((Math.Abs(junct_temp) < Math.Abs(tj - 0.1)) || (Math.Abs(junct_temp) > Math.Abs(tj + 0.1)));


            // Scaling happens before the limits below, so each limit sees and can only lower the
            // scaled current.
            full_load_I *= adjust_ratio;

            // Order matters: the continuous-run thermal check lowers the current first, the RMS
            // cap may lower it further, and the max_current cap is last.
            check_continuous_current(vto, rt, tj, altRthha, rthjc, rthch);
            check_rms_current(rms_current, av_current);

            if (check_max_current)
            {
                if (max_current < full_load_I)
                    full_load_I = max_current;
            }

            // Powers are recomputed so the fields match the final capped current rather than the
            // last search step.
            power_start = calc_start_power(vto, rt);
            power_run = calc_run_power(vto, rt);

            return full_load_I;
        }

        /// <summary>
        /// Positive root of rt·I² + (vto/formFactor)·I − P = 0. With vto/formFactor = 1, rt = 0.001
        /// and P = 2: sqrt(1.008) ≈ 1.003992, giving I ≈ 1.996, and 1.996 + 0.001·1.996² ≈ 2.
        /// </summary>
        private double power_to_full_load_FLC(double pair_power, double vto, double formFactor, double rt)
        {
            return ((-vto / formFactor + Math.Sqrt(4 * rt * pair_power + Math.Pow(vto / formFactor, 2))) / (2 * rt));
        }
        /// <summary>
        /// Searches, in steps of 0.001 W, for the average power whose summed three-stage start
        /// temperature settles within 0.01 of tj, then converts that power to a current. Each stage
        /// heats for start_duration, optionally heats again at the lower stop power, and cools
        /// between starts; cooling values carry over from pass to pass, so the model builds up to a
        /// repeating state.
        /// </summary>
        public double calc_max_flc_lv2012(double initialPav, double start_duration, double stop_duration, double time_between_starts, double scale_factor, double scale_factor_stop, double tamb,
            double rjc, double cjc, double rch, double cch, double rha, double cha, double vto, double rt, double tj, double form_factor, double dtlimit, double dtjmax, double av_current, double rms_current,
            double max_current, bool check_max_current, string modelName, double MaxAllowedFLC, double StartPerHour, int tabNumber, List<string> ModelList)
        {
            double heating1_start = 0; // heating1 
            double heating1_stop = 0;  // heating2_stp;  // regarding the LV2012 pages 21,22
            double cooling1 = 0; // cooling1

            double heating2_start = 0; // heating1b
            double heating2_stop = 0;  // heating2b
            double cooling2 = 0; // cooling1b

            double heating3_start = 0; // heating1c
            double heating3_stop = 0;  // heating2c
            double cooling3 = 0; // cooling1c

            double cl = 0;
            double ll = 0;

            // Ten-sample window used to judge settling; its min and max keep their values between
            // outer passes and change only when another ten samples complete.
            double[] hsStartArray = new double[10];
            double tenNumberSet_Min = 0;
            double tenNumberSet_Max = 0;
            int index = 0;

            int selectedModelNumber = 0;

            // Both branches find the model's group offset the same way; they differ only in the
            // current the limit is based on and the field the result goes to.
            if (tabNumber == 0)
            {
                List<string> modelList1 = new List<string>();
                foreach (string str1 in ModelList)
                    modelList1.Add(str1);
                int modelListIndex = 0;
                // modelListIndex ends as the position of modelName in ModelList, -1 when absent,
                // or 0 when the list is empty.
                foreach (string theModel in modelList1)
                {
                    string[] modelArray = modelList1.ToArray();

                    modelListIndex = Array.IndexOf(modelArray, modelName);
                }
                // Positions 0–2, 3–7, 8–11 and 12–16 map to offsets 35, 50, 120 and 140; any other
                // position, including -1, gives 0.
                int modelGroupOffset = 0;
                if ((modelListIndex >= 0) & (modelListIndex <= 2))
                {
                    modelGroupOffset = 35;
                }
                else if ((modelListIndex >= 3) & (modelListIndex <= 7))
                {
                    modelGroupOffset = 50;
                }
                else if ((modelListIndex >= 8) & (modelListIndex <= 11))
                {
                    modelGroupOffset = 120;
                }
                else if ((modelListIndex >= 12) & (modelListIndex <= 16))
                {
                    modelGroupOffset = 140;
                }

                // Device power at the scaled start and stop currents is weighted by the fraction
                // of an hour spent in each phase; for 10 s starts at 36 per hour the weight is
                // 10·36/3600 = 0.1. The sum is tripled and the group offset added.
                double MaxAllowedAmp1 = scale_factor * MaxAllowedFLC;
                double MaxAllowedAmp2 = scale_factor_stop * MaxAllowedFLC;
                double tempPj1 = (vto / form_factor * (MaxAllowedAmp1)) + (rt * MaxAllowedAmp1 * MaxAllowedAmp1);
                double tempPj2 = (vto / form_factor * (MaxAllowedAmp2)) + (rt * MaxAllowedAmp2 * MaxAllowedAmp2);

                double tempConvert1 = (start_duration * StartPerHour / 3600) * tempPj1;
                double tempConvert2 = (stop_duration * StartPerHour / 3600) * tempPj2;
                double PowerLimit = tempConvert1 + tempConvert2;
                double FullPowerLimit = (3 * PowerLimit) + modelGroupOffset;
                full_load_powerRG = FullPowerLimit;
            }
            else
            {
                List<string> modelList1 = new List<string>();
                foreach (string str1 in ModelList)
                    modelList1.Add(str1);
                int modelListIndex = 0;
                foreach (string theModel in modelList1)
                {
                    string[] modelArray =  modelList1.ToArray();
                    modelListIndex = Array.IndexOf(modelArray, modelName);
                }
                int modelGroupOffset = 0;
                if ((modelListIndex >= 0) & (modelListIndex <= 2))
                {
                    modelGroupOffset = 35;
                }
                else if ((modelListIndex >= 3) & (modelListIndex <= 7))
                {
                    modelGroupOffset = 50;
                }
                else if ((modelListIndex >= 8) & (modelListIndex <= 11))
                {
                    modelGroupOffset = 120;
                }
                else if ((modelListIndex >= 12) & (modelListIndex <= 16))
                {
                    modelGroupOffset = 140;
                }

                double MaxAllowedAmp1 = scale_factor * max_current;
                double MaxAllowedAmp2 = scale_factor_stop * max_current;
                double tempPj1 = (vto / form_factor * (MaxAllowedAmp1)) + (rt * MaxAllowedAmp1 * MaxAllowedAmp1);
                double tempPj2 = (vto / form_factor * (MaxAllowedAmp2)) + (rt * MaxAllowedAmp2 * MaxAllowedAmp2);
                double tempConvert1 = (start_duration * StartPerHour / 3600) * tempPj1;
                double tempConvert2 = (stop_duration * StartPerHour / 3600) * tempPj2;
                double PowerLimit = tempConvert1 + tempConvert2;
                double FullPowerLimit = (3 * PowerLimit) + modelGroupOffset;
                full_load_power_selectModelRG = FullPowerLimit;
            }

            full_load_power = initialPav;

            long hsStartCounter = 0;
            long hsIterCounter = 0;

            double altRthha = CheckRthha(rha);


            // regarding the LV2012 pages 21,22
            do
            {
                // hsStartTemp is not reset by this method, so the first comparison uses whatever
                // value the field already holds.
                if (hsStartTemp < (tj - 0.01))
                {
                    full_load_power += 0.001;
                }
                else if (hsStartTemp > (tj + 0.01))
                {
                    full_load_power -= 0.001;
                }

                // Repeats the cycle until, over the last ten passes, both min and max are nonzero
                // and differ by at most dtlimit.
                do
                {
                    last_hsStartTemp = hsStartTemp;
                    // Stage with the altitude-corrected heatsink resistance and cha; it starts
                    // from the residue cooling1 left by the previous pass.
                    heating1_start = CalcHeating(cooling1, start_duration, altRthha, cha, full_load_power, 1);

                    // With a stop phase the stage cools between starts, heats again at stop power,
                    // then cools once more; with no stop phase it only cools.
                    if (stop_duration != 0)
                    {
                        cooling1 = CalcCooling(time_between_starts, altRthha, cha, heating1_start);
                        // Stop current comes from inverting the pair power to a current and
                        // rescaling from the start scale factor to the stop one.
                        double StopCurrent = CalcStopCurrent(vto, form_factor, rt, full_load_power, scale_factor, scale_factor_stop);
                        double StopPower = CalcStopPower(vto, form_factor, StopCurrent, rt);
                        heating1_stop = CalcHeating(cooling1, stop_duration, altRthha, cha, StopPower, 1);
                        cooling1 = CalcCooling(time_between_starts, altRthha, cha, heating1_stop);
                    }
                    else
                    {
                        cooling1 = CalcCooling(time_between_starts, altRthha, cha, heating1_start);
                    }

                    // Same sequence through rch and cch; every stage is driven by the same
                    // full_load_power and stop power.
                    heating2_start = CalcHeating(cooling2, start_duration, rch, cch, full_load_power, 1);

                    if (stop_duration != 0)
                    {
                        cooling2 = CalcCooling(time_between_starts, rch, cch, heating2_start);
                        double StopCurrent = CalcStopCurrent(vto, form_factor, rt, full_load_power, scale_factor, scale_factor_stop);
                        double StopPower = CalcStopPower(vto, form_factor, StopCurrent, rt);
                        heating2_stop = CalcHeating(cooling2, stop_duration, rch, cch, StopPower, 1);
                        cooling2 = CalcCooling(time_between_starts, rch, cch, heating2_stop);
                    }
                    else
                    {
                        cooling2 = CalcCooling(time_between_starts, rch, cch, heating2_start);
                    }

                    // Same sequence through rjc and cjc, so the sum below includes the junction
                    // rise.
                    heating3_start = CalcHeating(cooling3, start_duration, rjc, cjc, full_load_power, 1);

                    if (stop_duration != 0)
                    {
                        cooling3 = CalcCooling(time_between_starts, rjc, cjc, heating3_start);
                        double StopCurrent = CalcStopCurrent(vto, form_factor, rt, full_load_power, scale_factor, scale_factor_stop);
                        double StopPower = CalcStopPower(vto, form_factor, StopCurrent, rt);
                        heating3_stop = CalcHeating(cooling3, stop_duration, rjc, cjc, StopPower, 1);
                        cooling3 = CalcCooling(time_between_starts, rjc, cjc, heating3_stop);
                    }
                    else
                    {
                        cooling3 = CalcCooling(time_between_starts, rjc, cjc, heating3_start);
                    }

                    // The three stage rises after heating are added to tamb, so the settling test
                    // and the tj target act on an absolute temperature.
                    hsStartTemp = tamb + heating1_start + heating2_start + heating3_start;


                    // hsStartCounter is never reset, so once it passes nine million each later
                    // inner loop breaks on its first pass before recording a sample.
                    if ((hsStartCounter += 1) > 9000000)
                        break;

                    // I will use only 10 number, for min and max checker
                    // do a while loop untill reach 10 number then put 10 in a array , check the shortest and largest numbers between them 

                    hsStartArray[index] = hsStartTemp;
                    index++;

                    // Every tenth sample sets the window's min and max and clears it; the zero
                    // test in the loop condition therefore cannot pass until the first ten samples
                    // exist.
                    if (index == 10)
                    {
                        tenNumberSet_Min = hsStartArray.Min();
                        tenNumberSet_Max = hsStartArray.Max();
                        index = 0;

                        Array.Clear(hsStartArray, 0, 10);
                    }

                } while (!(tenNumberSet_Max != 0 && tenNumberSet_Min != 0) || (tenNumberSet_Max - tenNumberSet_Min > dtlimit));


                // Caps the outer search at nine million passes.
                if ((hsIterCounter += 1) > 9000000)
                    break;

            } while (tenNumberSet_Max > (tj + 0.01) || tenNumberSet_Max < (tj - 0.01));

            // Model numbers above 276 double the power before conversion; others keep it as is.
            selectedModelNumber = convertModelNameToModelNumber(modelName);
            if (selectedModelNumber > 276)
            {
                // 3 wAY
                full_load_power = 2 * full_load_power;
            }
            else
            {
                //delta
                full_load_power = 1 * full_load_power;
            }

            // The power is turned into a current with the quadratic root, then divided by
            // scale_factor to get a full-load value.
            cl = power_to_full_load_FLC(full_load_power, vto, form_factor, rt);
            ll = cl / scale_factor;

            this.full_load_I = ll;
            CurrentModelSelected(selectedModelNumber);
            return ll;
        }

        private int CurrentModelSelected(int paramModelNumber)
        {
            return paramModelNumber;
        }

        #region Calculation Steps

        /// <summary>
        /// Scales the heatsink-to-ambient resistance for thin air in 500 m bands; the bands do not
        /// overlap, so at most one factor applies. At 2200 a resistance of 0.1 becomes 0.12578, and
        /// 1000 or below is left unchanged.
        /// </summary>
        private double CheckRthha(double rthha)
        {
            double altRthha = rthha;

            if (altitude >= 5500)
                altRthha *= 1.9277;

            if ((5000 <= altitude) && (altitude < 5500))
                altRthha *= 1.9277f;

            if ((4500 <= altitude) && (altitude < 5000))
                altRthha *= 1.747f;

            if ((4000 <= altitude) && (altitude < 4500))
                altRthha *= 1.6011f;

            if ((3500 <= altitude) && (altitude < 4000))
                altRthha *= 1.48f;

            if ((3000 <= altitude) && (altitude < 3500))
                altRthha *= 1.379f;

            if ((2500 <= altitude) && (altitude < 3000))
                altRthha *= 1.2924f;

            if ((2000 <= altitude) && (altitude < 2500))
                altRthha *= 1.2578f;

            if ((1500 <= altitude) && (altitude < 2000))
                altRthha *= 1.1528f;

            if ((1000 < altitude) && (altitude < 1500))
                altRthha *= 1.0957f;

            return altRthha;
        }

        /// <summary>
        /// Device power during start at start_ratio times full_load_I. The resistive term is
        /// divided by 120 + 12·(start_ratio − 1), for example 144 at a ratio of 3.
        /// </summary>
        private double calc_start_power(double vto, double rt)
        {
            return (((full_load_I * start_ratio * vto) / 2.2) +
                             (full_load_I * full_load_I * start_ratio * start_ratio * rt * 91.86) /
                             (120 + 12 * (start_ratio - 1)));
        }

        /// <summary>
        /// A bypassed starter carries no run current through the devices, so run power is zero and
        /// the heatsink only cools during run.
        /// </summary>
        private double calc_run_power(double vto, double rt)
        {
            if (!bypassed)
                return (((full_load_I * vto) / 2.2) + ((full_load_I * full_load_I * rt) / 2.0));
            else
                return 0.0;
        }

        /// <summary>
        /// Adds the drop across junction-case and case-heatsink to the heatsink rise and ambient,
        /// using the power_start and hs_temp fields, which must be set first.
        /// </summary>
        private double calc_start_junct_temp(double rthjc, double rthch)
        {
            return ((power_start * rthjc) + (power_start * rthch) + hs_temp + amb_temp);
        }

        /// <summary>
        /// Exponential decay of the stop temperature toward zero over off_time, with time constant
        /// rthha·mass·900.
        /// </summary>
        private double CalcHsOffTemp(double rthha, double mass)
        {
            return (hsStopTemp * Math.Exp(-off_time / (rthha * mass * 900.0)));
        }

        /// <summary>
        /// First-order approach from the off temperature toward the steady rise power_start·rthha
        /// over start_time.
        /// </summary>
        private double CalcHsStartTemp(double rthha, double mass)
        {
            return (hsOffTemp + ((1 - Math.Exp(-start_time / (rthha * mass * 900.0))) * ((power_start * rthha) - hsOffTemp)));
        }

        private double CalcStopPower(double vto, double formFactor, double stopCurrent, double rt)
        {
            return (vto / formFactor) * (stopCurrent) + (rt * Math.Pow(stopCurrent, 2));
        }

        /// <summary>
        /// Current for pair_power from the quadratic root, rescaled by
        /// stop_scaleFactor/start_scaleFactor; with start 3 and stop 2 the stop current is two
        /// thirds of the start-scaled value.
        /// </summary>
        private double CalcStopCurrent(double vto, double formFactor, double rt, double pair_power, double start_scaleFactor, double stop_scaleFactor)
        {
            return (((-vto / formFactor) + Math.Sqrt(4 * rt * pair_power + Math.Pow(vto / formFactor, 2))) / (2 * rt)) / start_scaleFactor * stop_scaleFactor;
        }

        /// <summary>
        /// First-order rise of one RC stage: starts at initInput and adds (1 − e^(−t/RC))·R·P·nscr.
        /// With R = 0.1, C = 100, t = 10 and P = 200, that is 0.632·20 ≈ 12.6.
        /// </summary>
        private double CalcHeating(double initInput, double duration, double rxx, double cxx, double pav, int nscr)
        {
            return initInput + (1 - Math.Exp(-duration / (rxx * cxx))) * (rxx * pav * nscr);
        }

        /// <summary>
        /// Exponential decay of a stage rise; over two time constants only e^−2 ≈ 13.5% remains.
        /// </summary>
        private double CalcCooling(double timeBetweenStarts, double rxx, double cxx, double fromHeating)
        {
            return Math.Exp(-timeBetweenStarts / (rxx * cxx)) * fromHeating;
        }

        /// <summary>
        /// First-order move from the start temperature toward power_run·rthha over run_time; with
        /// bypass that target is zero, so the heatsink cools.
        /// </summary>
        private double CalcHsRunTemp(double rthha, double mass)
        {
            return (hsStartTemp + ((1 - Math.Exp(-run_time / (rthha * mass * 900.0))) * ((power_run * rthha) - hsStartTemp)));
        }

        /// <summary>
        /// Moves the run temperature toward power_start·rthha over stop_time, the same first-order
        /// form as the start phase.
        /// </summary>
        private double CalcHsStopTemp(double rthha, double mass)
        {
            return (hsRunTemp - ((1 - Math.Exp(-stop_time / (rthha * mass * 900.0))) * (hsRunTemp - (power_start * rthha))));
        }

        /// <summary>
        /// Uses the start-power formula with the given maxFLC and start_ratio and returns the
        /// highest ambient that keeps the junction at tj with the drop across all three
        /// resistances.
        /// </summary>
        public double CalcMaxHsStartTemp(double vto, double rt, double rthjc, double rthch, double rthha, double tj, double maxFLC, double start_ratio)
        {
            double StartPower = (((maxFLC * start_ratio * vto) / 2.2) +
                                (maxFLC * maxFLC * start_ratio * start_ratio * rt * 91.86) /
                                (120 + 12 * (start_ratio - 1)));

            return ((tj - (StartPower * (rthjc + rthch + rthha))));
        }

        /// <summary>
        /// Loss is modelled as maxFLC² × 0.000013, so 100 A gives 0.13 W, and the result is the
        /// heatsink temperature that keeps the junction at tj.
        /// </summary>
        public double CalcMaxHsRunTemp(double vto, double rt, double rthjc, double rthch, double tj, double maxFLC)
        {
            double Thermal3Fcu = (maxFLC * maxFLC) * 0.000013;

            return ((tj - (Thermal3Fcu * (rthjc + rthch))));
        }

        /// <summary>
        /// Steady run temperature in absolute terms; unlike calc_run_power it does not check the
        /// bypass flag.
        /// </summary>
        public double CalcNormHsRunTemp(double vto, double rt, double rthha, double tj, double maxFLC, double amb_temp)
        {
            double RunPower = (((maxFLC * vto) / 2.2) + ((maxFLC * maxFLC * rt) / 2.0));
            return amb_temp + (RunPower * rthha);
        }

        /// <summary>
        /// Lowers full_load_I by 1% per pass until steady run power across all three resistances
        /// plus ambient is below tj + 0.1. A value between tj and tj + 0.1 is reduced once more and
        /// then ends the loop.
        /// </summary>
        private double check_continuous_current(double vto, double rt, double tj, double rthha, double rthjc, double rthch)
        {
            double snglijun;
            do
            {
                power_run = calc_run_power(vto, rt);

                snglijun = (power_run * (rthha + rthjc + rthch)) + amb_temp;

                if (snglijun > tj)
                    full_load_I *= 0.99;
            }
            while (!(snglijun < (tj + 0.1)));

            return full_load_I;
        }

        /// <summary>
        /// Caps the current so that full_load_I·start_ratio/2 does not exceed rms_current; with rms
        /// 300 and ratio 3 the cap is 200.
        /// </summary>
        private void check_rms_current(double rms_current, double av_current)
        {
            if (full_load_I * start_ratio / 2.0 > rms_current)
                full_load_I = ((rms_current) * 2 / start_ratio);
        }

        /// <summary>
        /// Off seconds per cycle from a percentage duty: 50% at 10 starts per hour gives (3600 −
        /// 1800)/10 = 180, truncated to an integer.
        /// </summary>
        public int CalculateOffTime(int dutyCycle, double startFreq)
        {
            double dcAsDouble = (double)dutyCycle / 100;
            return (int)(((3600 - 3600 * dcAsDouble) / startFreq));
        }

        #region After Calculation Steps

        /// <summary>
        /// After calc_max_flc_lv2012 this is the searched power, already doubled for model numbers
        /// above 276.
        /// </summary>
        public string GetPowerResult()
        {
            return full_load_power.ToString("F1");
        }

        /// <summary>
        /// Builds the rating text: current, category, start ratio and start time, then the on-load
        /// percentage and starts per hour when not bypassed, or the off seconds per cycle when
        /// bypassed. F0 rounds the current to whole amps.
        /// </summary>
        public string GetIECResult(double FLCresult)
        {
            string returned = null;
            if (!bypassed)
            {
                if (sixWire)
                {
                    // Six-wire scaling: 100 becomes (100.5·1.5) − 0.5 = 150.25, shown as 150. The
                    // integer cast happens before the division by 36, so off 180 s at 10 starts
                    // gives 1800/36 = 50.
                    returned = (((FLCresult + 0.5) * (3.0 / 2.0)) - 0.5).ToString("F0") + " A: AC53a: " + start_ratio.ToString("F1") + "-" + start_time.ToString() +
                         ": " + ((int)(3600 - off_time * start_freq) / 36).ToString() + "-" + start_freq.ToString();
                }

                else
                {
                    returned = FLCresult.ToString("F0") + " A: AC53a: " + start_ratio.ToString("F1") + "-" + start_time.ToString() +
                    ": " + ((int)(3600 - off_time * start_freq) / 36).ToString() + "-" + start_freq.ToString();
                }


            }
            else
            {
                // Bypassed six-wire uses the scaled current only when inside delta is selected;
                // the tail is 3600/freq − start_time, so 10 starts with 15 s starts gives 345.
                if (sixWire && inside_delta_checked)
                {
                    returned = (((FLCresult + 0.5) * (3.0 / 2.0)) - 0.5).ToString("F0") + " A: AC53b: " + start_ratio.ToString("F1") + "-" + start_time.ToString() +
                        ": " + ((int)((3600 / start_freq) - start_time)).ToString();
                }
                else
                {
                    // A double of 287 prints as "287", so the string compare matches whole model
                    // numbers; these two models show the field full_load_I instead of the
                    // argument.
                    string modelNumber = ModelNumberRG.ToString();

                    if (modelNumber == "287")
                    {
                        returned = full_load_I.ToString("F0") + " A: AC53b: " + start_ratio.ToString("F1") + "-" + start_time.ToString() +
                            ": " + ((int)((3600 / start_freq) - start_time)).ToString();
                    }
                    else if (modelNumber == "323")
                    {
                        returned = full_load_I.ToString("F0") + " A: AC53b: " + start_ratio.ToString("F1") + "-" + start_time.ToString() +
                            ": " + ((int)((3600 / start_freq) - start_time)).ToString();
                    }
                    else
                    {
                        returned = FLCresult.ToString("F0") + " A: AC53b: " + start_ratio.ToString("F1") + "-" + start_time.ToString() +
                            ": " + ((int)((3600 / start_freq) - start_time)).ToString();
                    }
                }
            }

            return returned;
        }

        /// <summary>
        /// Returns 0 for the no-model message, otherwise the number parsed from the name.
        /// </summary>
        private int convertModelNameToModelNumber(string theName)
        {
            int result = 0;

            if (theName == "No suitable model available!")
            {
                result = 0;
            }
            else
            {
                // Takes the text after the first dash and drops the final character: "ABC-300X"
                // gives "300". Without a dash IndexOf is -1, so the whole name minus its last
                // character is used.
                string temp = theName.Substring(theName.IndexOf("-") + 1, theName.Length - theName.IndexOf("-") - 2);
                // Keeps the first run of digits; if there is none the value is empty and int.Parse
                // throws a FormatException.
                temp = Regex.Match(temp, @"\d+").Value;
                result = int.Parse(temp);
            }


            return result;
        }
        #endregion

        #endregion
    }
}
