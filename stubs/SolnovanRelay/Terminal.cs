// Stand-in for a Solnovan biometric terminal behind the relay: keeps its users (name, admin flag,
// picture, fingerprint templates, palm templates) in memory and runs the relay's commands on them.
using System;
using System.Collections.Generic;
using System.Threading;

namespace SolnovanRelay
{
    public class TerminalUser
    {
        public string Name { get; set; }
        public bool Admin { get; set; }
        public byte[] Picture { get; set; }
        public string Template1 { get; set; }
        public string Template2 { get; set; }
        public byte[] PalmTemplates { get; set; }
    }

    public class Terminal
    {
        private readonly Random _sensor = new Random();
        private byte[] _enrolledPalm;

        public string SerialNumber { get; private set; }
        public Dictionary<string, TerminalUser> Users { get; } = new Dictionary<string, TerminalUser>();
        public int UserCapacity { get; set; } = 3000;
        public int PhotoCapacity { get; set; } = 3000;
        public int FingerPrintCapacity { get; set; } = 6000;
        public int PalmCapacity { get; set; } = 3000;
        /// <summary>How long the hand takes on the sensor in a palm enrolment.</summary>
        public int ScanMilliseconds { get; set; } = 500;
        /// <summary>Size of the palm template the sensor produces.</summary>
        public int PalmTemplateLength { get; set; } = 1024;

        public Terminal(string serialNumber)
        {
            SerialNumber = serialNumber;
        }

        public string Execute(string command, Dictionary<string, string> fields)
        {
            if (command == "StartPalmEnrolment")
            {
                Thread.Sleep(ScanMilliseconds);
                byte[] palm = new byte[PalmTemplateLength];
                _sensor.NextBytes(palm);
                lock (this) { _enrolledPalm = palm; }
                return "Result=0";
            }
            lock (this)
            {
                string userId;
                fields.TryGetValue("UserId", out userId);
                switch (command)
                {
                    case "SerialNumber":
                        return "Result=0\tsn=" + SerialNumber;
                    case "Capacity":
                        return string.Format("Result=0\tusers={0}\tphotos={1}\tfp={2}\tpalm={3}", UserCapacity, PhotoCapacity, FingerPrintCapacity, PalmCapacity);
                    case "Counts":
                        return "Result=0\tuser=" + Users.Count;
                    case "DeleteUser":
                        if (string.IsNullOrEmpty(userId)) { return "Result=-4"; }
                        if (userId == "*") { Users.Clear(); }
                        else { Users.Remove(userId); }
                        return "Result=0";
                    case "Update":
                        return Update(userId, fields);
                    case "GetPalmTemplates":
                        return "Result=0\tPalmTemplates=" + (_enrolledPalm == null ? "" : Convert.ToBase64String(_enrolledPalm));
                    default:
                        return "Result=-106";
                }
            }
        }

        private string Update(string userId, Dictionary<string, string> fields)
        {
            string value;
            if (string.IsNullOrEmpty(userId)) { return "Result=-4"; }
            if (!fields.TryGetValue("Name", out value) || value.Length == 0) { return "Result=-5"; }
            if (fields.TryGetValue("Delete", out value) && value == "1") { Users.Remove(userId); }

            TerminalUser user;
            if (!Users.TryGetValue(userId, out user))
            {
                if (Users.Count >= UserCapacity) { return "Result=4"; }
                user = new TerminalUser();
            }
            try
            {
                if (fields.TryGetValue("Picture", out value)) { user.Picture = Convert.FromBase64String(value); }
                if (fields.TryGetValue("PalmTemplates", out value)) { user.PalmTemplates = Convert.FromBase64String(value); }
            }
            catch (FormatException)
            {
                return "Result=-104";
            }
            user.Name = fields["Name"];
            user.Admin = fields.TryGetValue("Admin", out value) && value == "1";
            if (fields.TryGetValue("Template1", out value)) { user.Template1 = value; }
            if (fields.TryGetValue("Template2", out value)) { user.Template2 = value; }
            Users[userId] = user;
            return "Result=0";
        }
    }
}
