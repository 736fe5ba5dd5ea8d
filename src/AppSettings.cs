/*
 * Holds the user's settings as mutable properties whose initializers are the defaults, so a new
 * instance is the default set; the session keeps one instance, which the settings dialog reads and
 * writes.
 */
namespace Obsalin
{
    /// <summary>The user's settings; a new one holds the defaults. Password is held encrypted.</summary>
    public class AppSettings
    {
        public string Username { get; set; } = "";

        public string Password { get; set; } = "";

        /// <summary>
        /// Matches the first entry in the dialog's phone-format list.
        /// </summary>
        public string PhoneFormat { get; set; } = "(###) ###-####";

        public string FilterPhoneInitial { get; set; } = "";

        public bool IsSaveOnlyHasPhone { get; set; }

        public int IntervalListMin { get; set; } = 5;

        public int IntervalListMax { get; set; } = 10;

        public int IntervalNextPageMin { get; set; } = 3;

        public int IntervalNextPageMax { get; set; } = 6;

        public int IntervalDetailMin { get; set; } = 2;

        public int IntervalDetailMax { get; set; } = 5;

        public string FilterUrls { get; set; } = "";
    }
}
