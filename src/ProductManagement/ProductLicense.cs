using System;
using System.Collections.Generic;

namespace ProductManagement
{
    /// <summary>
    /// Public.  This is the common code for storing license information regarding a single license.  The
    /// essence of the library is that all client apps create one of these contaners, fill it enough to identify
    /// the proper license, and then send it to the service gateway for registration or validation or activaiton - or whatever.
    /// The response comes back from the web service and re-creates one of these containers.  This is an easy way to abstract
    /// away the internal working of a web service for licensing in just a few lines of code.
    /// </summary>
    public class ProductLicense
    {
        /// <summary>
        /// Public.  Stores the name of the product to create, find, or upgrade.  If you create a license with a product name
        /// it must be unique.
        /// </summary>
        public string ProductName = "";

        /// <summary>
        /// Public.  The version of the product, stored as a string.  This is optional -  sometimes vendors use the name then version to create unique
        /// copies of licensed software.
        /// </summary>
        public string ProductVersion = "";

        /// <summary>
        /// Public.  the name of the contact (the licensee) 
        /// </summary>
        public string UserName = "";

        /// <summary>
        /// Public.  The name of the computer associated with the license (not always needed or used)
        /// </summary>
        public string ComputerName = "";

        /// <summary>
        /// Public.  The license key associated with this license.  It can be a license key for whichever of the vendors
        /// is consuming these licenses.  Keep in mind, these licenses are 
        /// not encrypted after delievcery, so the license key should not be an arbitrary string - it should use the software publisher's
        /// key format.
        /// </summary>
        public string LicenseKey = "";

        /// <summary>
        /// Public. The email of the user / contact (licensee)
        /// </summary>
        public string UserEmail = "";

        /// <summary>
        /// Public.  The operating system + version used by the licensee.
        /// </summary>
        public string OSVersion = "";

        /// <summary>
        /// Public.  The number of dynamic activations remaining for this stored computer name (or private activation code).
        /// </summary>
        public int RemainingActivations = 0;

        /// <summary>
        /// Public.  The date the license was first installed (created)
        /// </summary>
        public System.DateTime InstallDate;

        /// <summary>
        /// Public.  The expiration date of the license.
        /// </summary>
        public System.DateTime ExpirationDate;

        /// <summary>
        /// Public.  The type of license this instance is storing, such as normal client install, perpetual, exiration-based, etc.
        /// </summary>
        public ProductLicenseType LicenseType;

        /// <summary>
        /// Public.  Flags storage...
        /// </summary>
        public List<string> Flags;

        /// <summary>
        /// Public.  Is this license activated?
        /// </summary>
        public bool Activated = false;

        /// <summary>
        /// Public.  Is this a trial license, or a full version license?
        /// </summary>
        public bool Trial = false;

        /// <summary>
        /// Public.  The URL of the activation server to talk to for purposes of activation.  Each instance of a ProductLicense
        /// can use this to go direct to a specific URL.
        /// </summary>
        public string ActivationServer = "";

        /// <summary>
        /// Helper function to discover the presence of a flag.
        /// </summary>
        /// <param name="val">A string value containing the flag to find</param>
        /// <returns>True if the list contains the flags val, false otherwise.</returns>
        public bool ContainsFlag(string val)
        {

            // Flags has no initializer, so it stays null until a caller assigns a list; foreach
            // then throws, and the catch turns that into false.
            try
            {
                foreach (string test in Flags)
                {

                    // String == is ordinal and case-sensitive, so "Pro" does not match "pro", and
                    // a null val matches a null entry.
                    if (test == val)
                    {
                        // The search stops at the first match, so duplicate entries make no
                        // difference.
                        return true;
                    }

                }
            }
            catch (Exception)
            {
            }

            // False covers an empty list, a null list and no match alike, and callers cannot tell
            // these apart.
            return false;
        }

    }
}
