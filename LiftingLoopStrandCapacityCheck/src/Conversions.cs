/*
 * Converts between degrees and radians and turns user-entered strings into numbers and yes/no
 * flags without throwing. The numeric parses report failure as -1 or -1.0, so callers read that
 * value as "no valid input". The yes/no parse returns true only on an exact match with "Yes",
 * either hard-coded or in the text UITranslator gives for a chosen language.
 */
using System;
using System.Linq;

namespace LiftingLoopStrandCapacityCheckNamespace
{
    // Conversions handles conversion from one unit to another 
    class Conversions
    {
        //*************************************************************************************
        // Converts angle value from degrees to radians
        //*************************************************************************************
        public static double ConvertToRadians(double angleInDegrees)
        {
            double angleInRadians = 0.0;
            try 
            {
                // Scales by pi/180, so 180 degrees gives pi and 90 gives about 1.5708.
                angleInRadians = angleInDegrees * System.Math.PI / 180.0;
            }
            catch
            {
            }      
            return angleInRadians;
        }
        //*************************************************************************************
        // Converts angle value from radians to degrees
        //*************************************************************************************
        public static double ConvertToDegrees(double angleInRadians)
        {
            double angleInDegrees = 0.0;
            try
            {
                angleInDegrees = angleInRadians * 180.0 / System.Math.PI;
            }
            catch
            {
            }
            
            return angleInDegrees;
        }

        //*************************************************************************************
        // ConvertStringToInt converts string into integer
        //*************************************************************************************
        public static int ConvertStringToInt(String text)
        {
            // -1 is also the failure marker, so the text "-1" and unparsable text give the same
            // result.
            int number = -1;
            try
            {
                // int.TryParse sets number to 0 when it fails, including for null, empty or
                // out-of-range text such as "3000000000", so -1 has to be put back here.
                if( !int.TryParse( text, out number ) ) 
                {
                    number = -1;
                }
            }
            catch 
            {
            }
            
            return number;
        }

        //*************************************************************************************
        // ConvertStringToDouble converts string into double
        //*************************************************************************************
        public static double ConvertStringToDouble(string text)
        {
            double number = -1.0;

            try
            {
                // Double.TryParse reads the text with the current thread culture, so whether "2.5"
                // or "2,5" is read as two and a half depends on the regional settings at call
                // time.
                if( !Double.TryParse( text, out number ) ) 
                {
                    number = -1.0;
                }
            }
            catch
            {
            }

            return number;
        }
      
        //*************************************************************************************
        // ConvertStringToBool converts string into boolean value
        //*************************************************************************************
        public static bool ConvertStringToBool( String text )
        {
            bool state = false;
            // Case-sensitive exact comparison: "yes", " Yes" and null all give false.
            if( text  ==  "Yes" ) state = true; // hard coded translations

            return state;
        }
        /// <summary>
        /// Same rule as the overload above, but the accepted word is the text
        /// UITranslator.GetYesNoComboboxOption returns for "Yes" in the given language.
        /// </summary>
        public static bool ConvertStringToBool( UITranslator.Language language, String text )
        {
            bool state = false;
            if (text == UITranslator.GetYesNoComboboxOption( language, "Yes" )) state = true;

            return state;
        }
    }
}
