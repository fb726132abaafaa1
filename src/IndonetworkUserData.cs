/*
 * Holds one user record as plain mutable properties: text fields, flags, an integer id, an image
 * array, a showroom address and an untyped locations value. Each private field backs a property
 * whose getter and setter only read and assign, with no checks or links between fields. The empty
 * constructor leaves every string, array and object null, every bool false and id 0, so a fresh
 * instance reads as a record with nothing set. Property names are lowercase with underscores, and
 * any code that binds to them by name relies on them exactly as written.
 */
using System.Diagnostics;

namespace Obsalin
{
    public class IndonetworkUserData
    {
        /// <summary>
        /// Fields use a Value suffix and are hidden from the debugger, so watch windows show only
        /// the underscore-named properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string aboutValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool anonymousValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool hasPhoneValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int idValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IndonetworkUserImages[] imagesValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isBannedValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isBusinessValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isPhoneVisibleValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string langValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object locationsValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string nameValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool nameProvidedValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string phoneValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IndonetworkShowroomAddress showroomAddressValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string verificationStatusValue;

        public string about
        {
            get
            {
                return aboutValue;
            }
            set
            {
                aboutValue = value;
            }
        }

        public bool anonymous
        {
            get
            {
                return anonymousValue;
            }
            set
            {
                anonymousValue = value;
            }
        }

        /// <summary>
        /// has_phone, is_phone_visible and phone are stored separately; nothing here keeps the
        /// flags in step with whether phone holds a value, so check phone itself before using it.
        /// </summary>
        public bool has_phone
        {
            get
            {
                return hasPhoneValue;
            }
            set
            {
                hasPhoneValue = value;
            }
        }

        /// <summary>
        /// id defaults to 0, so this class alone cannot tell a real id of 0 from one that was never
        /// set.
        /// </summary>
        public int id
        {
            get
            {
                return idValue;
            }
            set
            {
                idValue = value;
            }
        }

        /// <summary>
        /// images is null until assigned and may also be an empty array; callers iterating it
        /// should handle both cases.
        /// </summary>
        public IndonetworkUserImages[] images
        {
            get
            {
                return imagesValue;
            }
            set
            {
                imagesValue = value;
            }
        }

        public bool is_banned
        {
            get
            {
                return isBannedValue;
            }
            set
            {
                isBannedValue = value;
            }
        }

        public bool is_business
        {
            get
            {
                return isBusinessValue;
            }
            set
            {
                isBusinessValue = value;
            }
        }

        public bool is_phone_visible
        {
            get
            {
                return isPhoneVisibleValue;
            }
            set
            {
                isPhoneVisibleValue = value;
            }
        }

        public string lang
        {
            get
            {
                return langValue;
            }
            set
            {
                langValue = value;
            }
        }

        /// <summary>
        /// locations is typed object, so it keeps whatever instance was assigned, and readers must
        /// test or cast its runtime type.
        /// </summary>
        public object locations
        {
            get
            {
                return locationsValue;
            }
            set
            {
                locationsValue = value;
            }
        }

        public string name
        {
            get
            {
                return nameValue;
            }
            set
            {
                nameValue = value;
            }
        }

        public bool name_provided
        {
            get
            {
                return nameProvidedValue;
            }
            set
            {
                nameProvidedValue = value;
            }
        }

        public string phone
        {
            get
            {
                return phoneValue;
            }
            set
            {
                phoneValue = value;
            }
        }

        /// <summary>
        /// showroom_address refers to a separate object and starts null.
        /// </summary>
        public IndonetworkShowroomAddress showroom_address
        {
            get
            {
                return showroomAddressValue;
            }
            set
            {
                showroomAddressValue = value;
            }
        }

        public string verification_status
        {
            get
            {
                return verificationStatusValue;
            }
            set
            {
                verificationStatusValue = value;
            }
        }

        /// <summary>
        /// A public parameterless constructor lets code create an empty instance and then fill its
        /// properties one by one.
        /// </summary>
        public IndonetworkUserData()
        {
        }
    }
}
