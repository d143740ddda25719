// Stand-in for the AlleTroTFP.Services biometric terminal SDK (the terminal that enrols a visitor's
// fingers and face for the access server). It plays the terminal itself: it keeps the enrolled
// users in memory and makes each user's template from the fingers the enrolment asks for.
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.Text;

public enum Enrollment_type { BothFingerAndFace }

public enum Biofinger_template_type { STANDARD }

public class Biofinger_template
{
    public Biofinger_template_type Template_type { get; set; }
    public byte[] Template_data { get; set; }
}

public class Biofinger_enroll_result
{
    public List<Biofinger_template> Fp_templates { get; set; }
}

public class Biofinger_enroll_operation_reply
{
    public Biofinger_enroll_result Final_result { get; set; }
}

namespace AlleTroTFP.Services
{
    public enum enumFinger { Index, Middle }

    public enum enumFaceAuthRule { STANDARD }

    public class Service
    {
        private static readonly Dictionary<string, Dictionary<string, string>> _terminals = new Dictionary<string, Dictionary<string, string>>();
        private string _address = string.Empty;
        private Dictionary<string, string> _users;

        public void SetConnectionData(string ip, int port, int timeout)
        {
            _address = string.Format("{0}:{1}", ip, port);
        }

        public bool Connect(out string message)
        {
            message = string.Empty;
            IPAddress ipAddress;
            string[] parts = _address.Split(':');
            if (parts.Length != 2 || !IPAddress.TryParse(parts[0], out ipAddress) || int.Parse(parts[1]) < 1)
            {
                message = "Terminal " + _address + " is unreachable";
                return false;
            }
            lock (_terminals)
            {
                if (!_terminals.TryGetValue(_address, out _users))
                    _terminals.Add(_address, _users = new Dictionary<string, string>());
            }
            return true;
        }

        public bool UserDB_DeleteRecords(out Dictionary<string, bool> results, out string message, List<string> userIds)
        {
            results = new Dictionary<string, bool>();
            message = string.Empty;
            if (_users == null)
            {
                message = "Not connected";
                return false;
            }
            lock (_users)
            {
                foreach (string userId in userIds)
                    results[userId] = _users.Remove(userId);
            }
            return true;
        }

        public bool Enroll(out Biofinger_enroll_operation_reply reply, out string message, Enrollment_type type, string userId, string firstName, string lastName,
            enumFinger finger1, enumFinger finger2, int fingerCount, bool capture, int timeoutSeconds, Biofinger_template_type templateType, enumFaceAuthRule faceRule)
        {
            reply = null;
            message = string.Empty;
            if (_users == null || string.IsNullOrWhiteSpace(userId))
            {
                message = _users == null ? "Not connected" : "Unknown user ID";
                return false;
            }
            lock (_users)
            {
                if (_users.ContainsKey(userId))
                {
                    message = "User " + userId + " is already enrolled";
                    return false;
                }
                _users.Add(userId, (firstName + " " + lastName).Trim());
            }

            List<Biofinger_template> templates = new List<Biofinger_template>();
            foreach (enumFinger finger in new[] { finger1, finger2 })
            {
                using (SHA256 sha = SHA256.Create())
                {
                    byte[] data = sha.ComputeHash(Encoding.UTF8.GetBytes(string.Join("|", userId, type, finger, templateType)));
                    templates.Add(new Biofinger_template { Template_type = templateType, Template_data = data });
                }
            }
            reply = new Biofinger_enroll_operation_reply { Final_result = new Biofinger_enroll_result { Fp_templates = templates } };
            return true;
        }
    }
}
