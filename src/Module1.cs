using System.Diagnostics;

namespace Obsalin
{
    public class AppSettings
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string phoneFormat;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string filterPhoneInitial;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string username;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string password;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isSaveOnlyHasPhone;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalListMin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalListMax;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalNextPageMin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalNextPageMax;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalDetailMin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalDetailMax;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string filterUrls;

        public string PhoneFormat
        {
            get
            {
                return phoneFormat;
            }
            set
            {
                phoneFormat = value;
            }
        }

        public string FilterPhoneInitial
        {
            get
            {
                return filterPhoneInitial;
            }
            set
            {
                filterPhoneInitial = value;
            }
        }

        public string Username
        {
            get
            {
                return username;
            }
            set
            {
                username = value;
            }
        }

        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }

        public bool IsSaveOnlyHasPhone
        {
            get
            {
                return isSaveOnlyHasPhone;
            }
            set
            {
                isSaveOnlyHasPhone = value;
            }
        }

        public int IntervalListMin
        {
            get
            {
                return intervalListMin;
            }
            set
            {
                intervalListMin = value;
            }
        }

        public int IntervalListMax
        {
            get
            {
                return intervalListMax;
            }
            set
            {
                intervalListMax = value;
            }
        }

        public int IntervalNextPageMin
        {
            get
            {
                return intervalNextPageMin;
            }
            set
            {
                intervalNextPageMin = value;
            }
        }

        public int IntervalNextPageMax
        {
            get
            {
                return intervalNextPageMax;
            }
            set
            {
                intervalNextPageMax = value;
            }
        }

        public int IntervalDetailMin
        {
            get
            {
                return intervalDetailMin;
            }
            set
            {
                intervalDetailMin = value;
            }
        }

        public int IntervalDetailMax
        {
            get
            {
                return intervalDetailMax;
            }
            set
            {
                intervalDetailMax = value;
            }
        }

        public string FilterUrls
        {
            get
            {
                return filterUrls;
            }
            set
            {
                filterUrls = value;
            }
        }

        public AppSettings()
        {
            PhoneFormat = Module1.SERT("", 1140937300);
            FilterPhoneInitial = Module1.SERT("膵膺膹膺膸", 702513537);
            Username = "";
            Password = "";
            IsSaveOnlyHasPhone = false;
            IntervalListMin = 1;
            IntervalListMax = 5;
            IntervalNextPageMin = 1;
            IntervalNextPageMax = 5;
            IntervalDetailMin = 1;
            IntervalDetailMax = 5;
            FilterUrls = Module1.SERT("", 179537723);
        }
    }

    public class IndonetworkUser
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IndonetworkUserData userData;

        public IndonetworkUserData data
        {
            get
            {
                return userData;
            }
            set
            {
                userData = value;
            }
        }

        public IndonetworkUser()
        {
        }
    }

    public class IndonetworkUserData
    {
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

        public IndonetworkUserData()
        {
        }
    }
}
