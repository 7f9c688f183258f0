/*
 * A dialer with its name, number, two wait times and last connection date; DialerHousingEntity
 * links it to housings by its short Id.
 */
using System;

namespace EMobility.Entities
{
    public class DialerEntity : BaseEntity
    {
        public short Id { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
        public short ModemWaitTime { get; set; }
        public short HangUpWaitTime { get; set; }
        public DateTime LastConnectionDate { get; set; }
    }
}
