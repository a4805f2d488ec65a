/*
 * Holds one log entry as plain strings, with SortDatetime parsing the Datetime text into a
 * DateTime so entries can be ordered by time.
 */
using System;


namespace ARS_900PC.DisplayInterface
{
    public class DgvLogView
    {
        public string Type { get; set; }

        public string UserId { get; set; }

        public string Datetime { get; set; }

        public string Code { get; set; }
        public string CodeDet { get; set; }

        public string Process { get; set; }

        public string Message { get; set; }

        public string Notes { get; set; }

        public string Machine { get; set; }

        public DateTime SortDatetime
        {
            get
            {
                // Text that fails to parse, including null, leaves res at DateTime.MinValue, which
                // is what gets returned.
                DateTime.TryParse(Datetime, out DateTime res);
                return res;
            }
        }
    }
}
