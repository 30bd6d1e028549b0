using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace WinStartLibrary
{
    /// <summary>
    /// A soft starter product of one distributor: its models, dialog limits, applications,
    /// voltage ranges and images.
    /// </summary>
    [Serializable]
    public class ProductRecord
    {
        public string DistributorCode;
        /// <summary>Display name followed by a type id in square brackets, e.g. "MX3 [1]".</summary>
        public string ProductName;
        public ModelRecord[] ModelList = new ModelRecord[0];
        public ProductImageRecord ProductImages;
        public DialogValues MaxFLCDialogValues;
        public DialogValues SelectModelDialogValues;
        /// <summary>Entry 0 is the user defined application.</summary>
        public List<ApplicationRecord> Applications;
        /// <summary>The culture of each column of ApplicationRecord.NameTranslations.</summary>
        public List<CultureInfo> ApplicationCultures;
        public List<ProductVoltageRange> ProductVoltages;
        /// <summary>"Max FLC Tab", "Select Model Tab" and "About Tab" in display order.</summary>
        public List<string> CalcTabOrderList;
    }

    /// <summary>
    /// Thermal data and current limits of one starter model.
    /// </summary>
    [Serializable]
    public class ModelRecord
    {
        public string ModelName;
        public bool InternalBypass;
        public bool SixWire;
        public double max_current;
        public double max_allowed_flc_from_limits;
        public double busbar_carry_limit;
        public double bypass_carry_limit;
        public double bypass_overload_limit;
        public double itsm_limit;
        public double scr_risk_factor;
        public double ref_power;
        public double stop_scale_factor;
        public double rthjc;
        public double cthjc;
        public double rthch;
        public double cthch;
        public double rthha;
        public double cthha;
        public double vto;
        public double rt;
        public double tj;
        public double adjust_ratio;
        public double dtlimit;
        public double dtjmax;
    }

    /// <summary>
    /// Start time, start current and stop time of an application, one column per motor current
    /// band.
    /// </summary>
    [Serializable]
    public class ApplicationRecord
    {
        public const int APP_VALUES_60A = 0;
        public const int APP_VALUES_60_199A = 1;
        public const int APP_VALUES_200_584A = 2;
        public const int APP_VALUES_584A = 3;

        public List<string> NameTranslations = new List<string>();
        public int[] StartTimeValues = new int[4];
        public int[] StartCurrentValues = new int[4];
        /// <summary>-1 leaves the stop time unchanged.</summary>
        public int[] StopTimeValues = new int[4];
    }

    [Serializable]
    public class ProductVoltageRange
    {
        public int VoltageMin;
        public int VoltageMax;
    }

    /// <summary>
    /// Product picture and the main window button images.
    /// </summary>
    [Serializable]
    public class ProductImageRecord
    {
        public Image ProductImage;
        public Image DefaultButtonImage;
        public Image MouseOverButtonImage;
        public Image PressedButtonImage;
        public bool ManualBtnPos;
        public Point ButtonPos;
    }

    /// <summary>
    /// Defaults and limits of the inputs of one calculator tab.
    /// </summary>
    [Serializable]
    public class DialogValues
    {
        public DialogValue Altitude;
        public DialogValue AmbientTemp;
        public DialogValue DutyCycle;
        public DialogValue StartCurrent;
        public DialogValue StartTime;
        public DialogValue StartsPerHour;
        public DialogValue StopTime;
        public DialogValue MotorFLC;
    }

    [Serializable]
    public class DialogValue
    {
        public int Min;
        public int Max;
        public int Default;
    }
}
