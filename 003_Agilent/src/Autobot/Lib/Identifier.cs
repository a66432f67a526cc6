/*
 * Classifies a VirtualModule by matching its manufacturerId against a vendor ID constant and its
 * modelCode against a model code constant. Each is* predicate checks one model and returns true
 * only when the module is non-null and both fields match. The predicates share no state, so they
 * can be called in any order and from any caller.
 */
using System;

namespace Agilent.Autobot.Lib
{
    class Identifier
    {
        //These constants are defined by the Card Manufacturer and Technology
        //file formats and can be found in their respective documentation file.
        public const short M9311A_MODULATOR_CODE = 4659;
        public const short M9214A_DIGITIZER_CODE = 4667;
        public const short M9350A_DOWN_CONVERTER_CODE = 4666;
        public const short M9310A_RF_OUTPUT_CODE = 4658;
        public const short M9301A_SYNTHESIZER_CODE = 4657;
        public const short M9300A_REFERENCE_CODE = 4665;
        public const short M9018A_CHASSIS_CODE = 4668;

        /// <summary>
        /// Of the vendor IDs, only AGILENT_TECH_ID is used by the predicates below, so a module
        /// with any other manufacturerId fails every check even when its modelCode matches.
        /// </summary>
        public const short AGILENT_TECH_ID = 5564;
        public const short AGILENT_TECH_ACQIRIS_ID = 5356;
        public const short NATIONAL_INSTRUMENTS_ID = 4243;
        public const short AEROFLEX_ID = 5226;

        //These constants are the expexted values for the Instrument Name stored in
        //the Card Manufacturer and Technology File. They are defined by the booth
        //firmware that is running.
        public const string M9311A_MODULATOR_NAME = "M9311A Modulator";
        public const string M9214A_DIGITIZER_NAME = "M9214A Digitizer";
        public const string M9350A_DOWN_CONVERTER_NAME = "M9350A Down Converter";
        public const string M9310A_RF_OUTPUT_NAME = "M9310A RF Output";
        public const string M9301A_SYNTHESIZER_NAME = "M9301A Synthesizer"; 
        public const string M9300A_REFERENCE_NAME = "M9300A Reference"; 
        public const string M9018A_CHASSIS_NAME = "M9018A Chassis";

        public const string AGILENT_TECH_NAME = "Agilent Technologies";
        public const string NATIONAL_INSTRUMENTS_NAME = "National Instruments";

        public const string M9301A = "M9301A";
        public const string M9300A = "M9300A";
        public const string M9310A = "M9310A";
        public const string M9311A = "M9311A";

        /// <summary>
        /// Every predicate tests null first, and &amp;&amp; short-circuits, so a null module
        /// returns false instead of throwing when its fields are read.
        /// </summary>
        public static bool isAgRFOutput(VirtualModule module)
        {
            if (module != null && module.manufacturerId == Identifier.AGILENT_TECH_ID && module.modelCode == Identifier.M9310A_RF_OUTPUT_CODE)
                return true;
            return false;
        }

        public static bool isAgSynthesizer(VirtualModule module)
        {
            if (module != null && module.manufacturerId == Identifier.AGILENT_TECH_ID && module.modelCode == Identifier.M9301A_SYNTHESIZER_CODE)
                return true;
            return false;
        }

        /// <summary>
        /// PostConfigurationValidator uses this test to check that the modules reached by the
        /// reference's backplane trigger are all of this model.
        /// </summary>
        public static bool isAgModulator(VirtualModule module)
        {
            if (module != null && module.manufacturerId == Identifier.AGILENT_TECH_ID && module.modelCode == Identifier.M9311A_MODULATOR_CODE)
                return true;
            return false;
        }

        public static bool isAgDownconverter(VirtualModule module)
        {
            if (module != null && module.manufacturerId == Identifier.AGILENT_TECH_ID && module.modelCode == Identifier.M9350A_DOWN_CONVERTER_CODE)
                return true;
            return false;
        }

        public static bool isAgDigitizer(VirtualModule module)
        {
            if (module != null && module.manufacturerId == Identifier.AGILENT_TECH_ID && module.modelCode == Identifier.M9214A_DIGITIZER_CODE)
                return true;
            return false;
        }

        public static bool isAgReference(VirtualModule module)
        {
            if (module != null && module.manufacturerId == Identifier.AGILENT_TECH_ID && module.modelCode == Identifier.M9300A_REFERENCE_CODE)
                return true;
            return false;
        }

        /// <summary>
        /// The chassis is tested through the same VirtualModule manufacturerId and modelCode pair
        /// as the slot cards, so one predicate style covers the frame and its modules.
        /// </summary>
        public static bool isAgChassis(VirtualModule module)
        {
            if (module != null && module.manufacturerId == Identifier.AGILENT_TECH_ID && module.modelCode == Identifier.M9018A_CHASSIS_CODE)
                return true;
            return false;
        }
    }
}
