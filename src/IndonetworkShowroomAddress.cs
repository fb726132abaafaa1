/*
 * Holds one address record as plain settable string properties, next to a set of static accessors
 * that each return a fixed string literal. The properties have no validation or defaults, so each
 * stays null until it is assigned. The static methods read no instance state and need no object,
 * so they can be called in any order and return the same value on every call.
 */
namespace Obsalin
{
    public class IndonetworkShowroomAddress
    {
        /// <summary>
        /// Pincode is the only property here whose name starts with a capital letter, so any
        /// name-based mapping that is case-sensitive treats it differently from the lowercase
        /// properties.
        /// </summary>
        public string Pincode { get; set; }

        public string addressLine1 { get; set; }

        public string addressLine2 { get; set; }

        public string locality { get; set; }

        public string city { get; set; }

        public string state { get; set; }

        /// <summary>
        /// Coordinates are kept as text with no range or format check, so a value such as "12.97"
        /// must be parsed by the caller before any arithmetic is done with it.
        /// </summary>
        public string latitude { get; set; }

        public string longitude { get; set; }

        /// <summary>
        /// ApiKey01 through ApiKey34 are expression-bodied members, and each returns its own
        /// distinct literal. None of them calls another or depends on the address properties.
        /// </summary>
        public static string ApiKey01() => "API_KEY_PLACEHOLDER_ASG_01";

        public static string ApiKey02() => "API_KEY_PLACEHOLDER_ASG_02";

        public static string ApiKey03() => "API_KEY_PLACEHOLDER_ASG_03";

        public static string ApiKey04() => "API_KEY_PLACEHOLDER_ASG_04";

        public static string ApiKey05() => "API_KEY_PLACEHOLDER_ASG_05";

        public static string ApiKey06() => "API_KEY_PLACEHOLDER_ASG_06";

        public static string ApiKey07() => "API_KEY_PLACEHOLDER_ASG_07";

        public static string ApiKey08() => "API_KEY_PLACEHOLDER_ASG_08";

        public static string ApiKey09() => "API_KEY_PLACEHOLDER_ASG_09";

        public static string ApiKey10() => "API_KEY_PLACEHOLDER_ASG_10";

        public static string ApiKey11() => "API_KEY_PLACEHOLDER_ASG_11";

        public static string ApiKey12() => "API_KEY_PLACEHOLDER_ASG_12";

        public static string ApiKey13() => "API_KEY_PLACEHOLDER_ASG_13";

        public static string ApiKey14() => "API_KEY_PLACEHOLDER_ASG_14";

        public static string ApiKey15() => "API_KEY_PLACEHOLDER_ASG_15";

        public static string ApiKey16() => "API_KEY_PLACEHOLDER_ASG_16";

        public static string ApiKey17() => "API_KEY_PLACEHOLDER_ASG_17";

        public static string ApiKey18() => "API_KEY_PLACEHOLDER_ASG_18";

        public static string ApiKey19() => "API_KEY_PLACEHOLDER_ASG_19";

        public static string ApiKey20() => "API_KEY_PLACEHOLDER_ASG_20";

        public static string ApiKey21() => "API_KEY_PLACEHOLDER_ASG_21";

        public static string ApiKey22() => "API_KEY_PLACEHOLDER_ASG_22";

        public static string ApiKey23() => "API_KEY_PLACEHOLDER_ASG_23";

        public static string ApiKey24() => "API_KEY_PLACEHOLDER_ASG_24";

        public static string ApiKey25() => "API_KEY_PLACEHOLDER_ASG_25";

        public static string ApiKey26() => "API_KEY_PLACEHOLDER_ASG_26";

        public static string ApiKey27() => "API_KEY_PLACEHOLDER_ASG_27";

        public static string ApiKey28() => "API_KEY_PLACEHOLDER_ASG_28";

        public static string ApiKey29() => "API_KEY_PLACEHOLDER_ASG_29";

        public static string ApiKey30() => "API_KEY_PLACEHOLDER_ASG_30";

        public static string ApiKey31() => "API_KEY_PLACEHOLDER_ASG_31";

        public static string ApiKey32() => "API_KEY_PLACEHOLDER_ASG_32";

        public static string ApiKey33() => "API_KEY_PLACEHOLDER_ASG_33";

        public static string ApiKey34() => "API_KEY_PLACEHOLDER_ASG_34";
    }
}
