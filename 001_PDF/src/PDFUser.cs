/*
 * Holds the personal and agent details printed in the fingerprint report's info table; every field
 * is a string, so it is printed as given, and a null field prints as empty.
 */
using System;

namespace PDF
{
    public class PDFUser
    {
        public string Name { get; set; }
        /// <summary>
        /// Dates such as Brithday and GraduationYear are plain text, not parsed.
        /// </summary>
        public string Brithday { get; set; }
        public string Sex { get; set; }
        public string Certificate { get; set; }
        public string School { get; set; }
        public string GraduationYear { get; set; }
        public string Degree { get; set; }
        public string Major { get; set; }
        public string Hobby { get; set; }
        public string BloodType { get; set; }
        public string Guardian { get; set; }
        public string Phonenum { get; set; }
        public string Email { get; set; }
        public string Postalcode { get; set; }
        public string Address { get; set; }
        public string AgentCode { get; set; }
        public string AgentPhonenum { get; set; }
        public String AgentName { get; set; }
        public string Introducer { get; set; }
        public string CreateDate { get; set; }
    }
}
