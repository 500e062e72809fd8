/*
 * Holds the calling user's identity, workstation, claims principal, and the divisions and alarm
 * categories given as strings.
 */
using System;
using System.Security.Claims;

namespace Ixdalin.Alarms.Domain
{
    public class User
    {
        public string Username { get; set; }
        public string WorkstationName { get; set; }

        /// <summary>
        /// Both arrays start empty, not null.
        /// </summary>
        public User()
        {
            DivisionIds = Array.Empty<string>();
            AlarmCategories = Array.Empty<string>();
        }

        public string[] DivisionIds { get; set; }
        public string[] AlarmCategories { get; set; }
        public ClaimsPrincipal Principal { get; set; }
    }
}
