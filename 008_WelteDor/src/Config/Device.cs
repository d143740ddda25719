/*
 * Holds per-device configuration: a device with enable flags, a serial number, a last-active time
 * and two lanes, each lane carrying enrolment, verify, reader and output settings. Set copies
 * settings from another instance into the existing objects, and IsEqual compares those same
 * settings, so both leave out SerialNumber and DtLastActive.
 */
using System;

namespace WelteDor.Config
{
    public class Lane
    {
        public bool Enrolment { get; set; }
        public bool Verify { get; set; }
        public int EnrolmentReader { get; set; }
        public int Output { get; set; }
        public int AccessReader { get; set; }
        public ReaderType AccessReaderType { get; set; }

        /// <summary>
        /// A null source leaves every field unchanged rather than resetting it.
        /// </summary>
        public void Set(Lane lane)
        {
            if (lane == null)
                return;
            Enrolment = lane.Enrolment;
            Output = lane.Output;
            EnrolmentReader = lane.EnrolmentReader;
            Verify = lane.Verify;
            AccessReader = lane.AccessReader;
            AccessReaderType = lane.AccessReaderType;
        }

        /// <summary>
        /// A null lane counts as different, so comparing against a missing lane yields false.
        /// </summary>
        public bool IsEqual(Lane lane)
        {
            if (lane == null)
                return false;
            return Enrolment == lane.Enrolment
                && Output == lane.Output
                && EnrolmentReader == lane.EnrolmentReader
                && Verify == lane.Verify
                && AccessReader == lane.AccessReader
                && AccessReaderType == lane.AccessReaderType;
        }
    }

    public class Device
    {


        public DateTime? DtLastActive { get; set; }

        public bool Enabled { get; set; }
        public bool OnlyVS100 { get; set; }
        public string SerialNumber { get; set; }

        /// <summary>
        /// Both lanes are created once in the constructor and can't be replaced from outside the
        /// class, so Device.Set copies values into these same Lane objects.
        /// </summary>
        public Lane Lane1 { get; private set; }
        public Lane Lane2 { get; private set; }

        public Device()
        {
            Lane1 = new Lane {  };
            Lane2 = new Lane {  };
        }

        public void Set(Device d)
        {
            Enabled = d.Enabled;
            OnlyVS100 = d.OnlyVS100;
            Lane1.Set(d.Lane1);
            Lane2.Set(d.Lane2);
        }

        /// <summary>
        /// Lanes are compared by their settings.
        /// </summary>
        public bool IsEqual(Device d)
        {
            if (d == null)
                return false;
            return Enabled == d.Enabled && OnlyVS100 == d.OnlyVS100 && Lane1.IsEqual(d.Lane1) && Lane2.IsEqual(d.Lane2);
        }
    }
}
