/*
 * Chooses, for one product, the model whose computed maximum full-load current is the smallest
 * that still covers the requested FLC. Callers set the motor and duty properties, then call
 * FindModel. FindModel first recomputes the off time from the duty cycle and starts per hour. It
 * then runs a fresh calculator for each eligible model through CalculateMaxFLC. The capacities of
 * the models that pass go into an array kept parallel to the list of those models; a pointer scan
 * finds the minimum, and its index picks both the model and the calculator that formats the rating
 * and power texts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WinStartLibrary;
using System.Resources;
using StarterCalculations;

public class ModelFinder
{
  
    int altitude;
    int ambientTemp;
    /// <summary>
    /// UpdateOffTime overwrites this at the start of every FindModel call, so a value set earlier
    /// through OffTime never reaches the calculators.
    /// </summary>
    int offTime;
    int startCurrent;
    int startTime;
    int startsPerHour;
    int stopTime;
    /// <summary>
    /// Duty cycle in percent; UpdateOffTime turns it into the off time between starts.
    /// </summary>
    int dutyCycle;
    double flc;
    double setMaxFLC;
    bool sixWire =false;
    bool bypassed = false;
    string powerText;
    string ratingText;
    /// <summary>
    /// Passed straight to calc_max_flc_lv2012 as the time between events; unlike offTime it is not
    /// derived here.
    /// </summary>
    double timeBetweenEvents;
    ProductRecord selectedProduct;


    public ModelFinder(ProductRecord product)
    {
        selectedProduct = product;
    }

    #region -- Properties --


    public int Altitude
    {
        get { return altitude; }
        set { altitude = value; }

    }

    public int AmbientTemp
    {
        get { return ambientTemp; }
        set { ambientTemp = value; }

    }

    public int OffTime
    {
        get { return offTime; }
        set { offTime = value; }
    }

    public int StartCurrent
    {
        get { return startCurrent; }
        set { startCurrent = value; }

    }

    public int StartTime
    {
        get { return startTime; }
        set { startTime = value; }

    }

    public int StartsPerHour
    {
        get { return startsPerHour; }
        set { startsPerHour = value; }
    }

    public int StopTime
    {
        get { return stopTime; }
        set { stopTime = value; }
    }


    public int DutyCycle
    {
        get { return dutyCycle; }
        set { dutyCycle = value; }
    }

    public double FLC
    {
        get { return flc; }
        set { flc = value; }

    }

    public double SetMaxFLC
    {
        get { return setMaxFLC; }
        set { setMaxFLC = value; }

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

    public string PowerText
    {
        get { return powerText; }
        set { powerText = value; }

    }

    public string RatingText
    {
        get { return ratingText; }
        set { ratingText = value; }

    }

    public double TimeBetweenEvents
    {
        get { return timeBetweenEvents; }

        set { timeBetweenEvents = value; }
    }
    #endregion


    #region -- Functions --

    /// <summary>
    /// Returns the smallest model of the product that carries the FLC under the finder's
    /// conditions, or null. Models with an internal bypass can't run non-bypassed; inside delta
    /// needs a six-wire model, and the starter then sees FLC / 1.5. RatingText and PowerText
    /// describe the model found.
    /// </summary>
    public unsafe ModelRecord FindModel()
    {
        ModelRecord[] models = selectedProduct.ModelList;
        List<ModelRecord> suitableModels = new List<ModelRecord>();
        List<MaxFlcCalculator> calculators = new List<MaxFlcCalculator>();
        // Sized for every model so it can't overflow. Only the first suitableModels.Count slots
        // are filled, each at the same index as its model in suitableModels and its calculator in
        // calculators.
        double[] capacities = new double[models.Length];
        // In inside delta the starter carries FLC / 1.5, so an FLC of 300 A becomes a 200 A
        // requirement.
        double starterFLC = sixWire ? flc / 1.5 : flc;

        // Must run before the loop, because each calculator is given the off time it computes.
        UpdateOffTime();

        foreach (ModelRecord model in models)
        {
            if ((model.InternalBypass && !bypassed) || (sixWire && !model.SixWire))
            {
                continue;
            }

            MaxFlcCalculator flcCalculator = new MaxFlcCalculator();
            flcCalculator.StartFrequency = startsPerHour;
            flcCalculator.StartCurrent = startCurrent;
            // Start current is a percentage of FLC, so 350 gives a ratio of 3.5.
            flcCalculator.StartRatio = startCurrent / 100.0;
            flcCalculator.StartTime = startTime;
            flcCalculator.StopTime = stopTime;
            flcCalculator.OffTime = offTime;
            flcCalculator.AmbientTemp = ambientTemp;
            flcCalculator.Altitude = altitude;
            flcCalculator.Bypassed = bypassed;
            flcCalculator.SixWire = sixWire;
            flcCalculator.InsideDeltaChecked = sixWire;

            double capacity = CalculateMaxFLC(model, flcCalculator);
            if (capacity >= starterFLC)
            {
                // Writing at Count before Add keeps the array index equal to the list index.
                capacities[suitableModels.Count] = capacity;
                suitableModels.Add(model);
                calculators.Add(flcCalculator);
            }
        }

        // When no model qualifies, both texts are cleared so results from an earlier call are not
        // left behind.
        if (suitableModels.Count == 0)
        {
            ratingText = null;
            powerText = null;
            return null;
        }

        double minimum;
        // The array is pinned so the pointer stays valid while FindTheMinimumValue reads it. The
        // length passed limits the scan to the filled slots, and the Count check above guarantees
        // at least one.
        fixed (double* capacityList = capacities)
        {
            minimum = FindTheMinimumValue(capacityList, (UInt32)suitableModels.Count);
        }
        // Searching the whole array still gives a suitable model: the filled slots come before the
        // unused zero slots, and one of them equals the minimum. On equal capacities the earliest
        // model wins.
        int found = Array.IndexOf(capacities, minimum);

        ratingText = calculators[found].GetIECResult(minimum);
        powerText = calculators[found].GetPowerResult();
        return suitableModels[found];
    }

    /// <summary>
    /// Off time per start, in seconds, is the idle part of an hour split over the starts: a 50 %
    /// duty cycle at 10 starts per hour gives (3600 - 1800) / 10 = 180. The difference is truncated
    /// to int before the integer division, and zero starts per hour throws DivideByZeroException.
    /// </summary>
    void UpdateOffTime()
    {
        double pcnt;
        pcnt = ((double)dutyCycle) / 100;

        offTime = (((int)(3600 - (3600 * pcnt))) / startsPerHour);
    }

        

    /// <summary>
    /// Returns the worst-case continuous FLC the model can carry, from its thermal resistances and
    /// capacitances, its limits and the finder's start and stop profile. The status list is created
    /// for this call and its contents are discarded.
    /// </summary>
    double CalculateMaxFLC(ModelRecord model, MaxFlcCalculator  flcCalculator)
    {
        double worst_case_cont_flc;
        List<String> status;

        status = new List<String>();

        worst_case_cont_flc = flcCalculator.calc_max_flc_lv2012(
            0.0,   //duty_cycle_pc
            startTime, 
            stopTime,  
            timeBetweenEvents,
            startCurrent / 100.0,          //scale_fact_to_get_iloa
            model.stop_scale_factor ,        //scale_fact_to_get_stop
            AmbientTemp,  
            model.rthjc , 
            model.cthjc,
            model.rthch, 
            model.cthch,  
            model.rthha, 
            model.cthha,  
            model.vto,    
            model.rt,  
            model.tj,   
            model.adjust_ratio,  
            model.dtlimit,  
            model.dtjmax, 
            0.0,  
            0.0,  
            model.max_current, 
            true,
            model.ModelName,
            model.max_allowed_flc_from_limits,
            startsPerHour,
            1,              //tabNumber: the select model path
            status );

        return worst_case_cont_flc;
    }
    
        
    /// <summary>
    /// Linear scan that returns the smallest of the first length values. It reads theList[0]
    /// unconditionally, so callers must pass a length of at least one.
    /// </summary>
    unsafe double FindTheMinimumValue(double* theList,UInt32 length)
    {
        int Count;
        double min;

        {
            min = theList[0];

            for (Count = 1; Count < length; Count++)
            {
                if (min > theList[Count])
                {

                    min = theList[Count];

                }

            }

        }

        return min;


    }
    #endregion

}
