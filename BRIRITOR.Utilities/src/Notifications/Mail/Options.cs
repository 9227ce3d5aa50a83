/*
 * Per-transmission switches. Each one is nullable, so an unset value stays distinct from false,
 * and StartTime keeps its UTC offset.
 */
using System;

namespace BRIRITOR.Utilities.Notifications.Mail
{
    public class Options
    {
        public bool? ClickTracking { get; set; }

        public bool? OpenTracking { get; set; }

        public bool? Sandbox { get; set; }

        public bool? SkipSuppression { get; set; }

        public DateTimeOffset? StartTime { get; set; }

        public bool? Transactional { get; set; }
    }
}
