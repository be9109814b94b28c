// Stand-in for Telerik.Web.UI.Appointment, written for PROJETO because Telerik cannot be had; the project only passes it around as a type.
using System;

namespace Telerik.Web.UI
{
    public class Appointment
    {
        public object ID { get; set; }

        public string Subject { get; set; }

        public DateTime Start { get; set; }

        public DateTime End { get; set; }

        public string Description { get; set; }
    }
}
