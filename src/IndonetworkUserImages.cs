/*
 * Describes one image entry with a text external id, a numeric id, a height and a url, plus static
 * accessors that return fixed string literals. The instance properties and the static methods do
 * not interact.
 */
namespace Obsalin
{
    public class IndonetworkUserImages
    {
        public string external_id { get; set; }

        /// <summary>
        /// Because height is an int, it reads as 0 when it has never been set, so a zero here can
        /// mean either an unknown height or a real zero.
        /// </summary>
        public int height { get; set; }

        /// <summary>
        /// Because id is a long, it can hold values above the int limit, for example 3000000000.
        /// </summary>
        public long id { get; set; }

        public string url { get; set; }

        /// <summary>
        /// ApiKey01 through ApiKey18 each return their own literal without reading any instance
        /// state.
        /// </summary>
        public static string ApiKey01() => "API_KEY_PLACEHOLDER_IM_01";

        public static string ApiKey02() => "API_KEY_PLACEHOLDER_IM_02";

        public static string ApiKey03() => "API_KEY_PLACEHOLDER_IM_03";

        public static string ApiKey04() => "API_KEY_PLACEHOLDER_IM_04";

        public static string ApiKey05() => "API_KEY_PLACEHOLDER_IM_05";

        public static string ApiKey06() => "API_KEY_PLACEHOLDER_IM_06";

        public static string ApiKey07() => "API_KEY_PLACEHOLDER_IM_07";

        public static string ApiKey08() => "API_KEY_PLACEHOLDER_IM_08";

        public static string ApiKey09() => "API_KEY_PLACEHOLDER_IM_09";

        public static string ApiKey10() => "API_KEY_PLACEHOLDER_IM_10";

        public static string ApiKey11() => "API_KEY_PLACEHOLDER_IM_11";

        public static string ApiKey12() => "API_KEY_PLACEHOLDER_IM_12";

        public static string ApiKey13() => "API_KEY_PLACEHOLDER_IM_13";

        public static string ApiKey14() => "API_KEY_PLACEHOLDER_IM_14";

        public static string ApiKey15() => "API_KEY_PLACEHOLDER_IM_15";

        public static string ApiKey16() => "API_KEY_PLACEHOLDER_IM_16";

        public static string ApiKey17() => "API_KEY_PLACEHOLDER_IM_17";

        public static string ApiKey18() => "API_KEY_PLACEHOLDER_IM_18";
    }
}
