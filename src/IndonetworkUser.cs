/*
 * Wraps one IndonetworkUserData in a property named data; the empty constructor leaves it null
 * until assigned, so callers must check first.
 */
using System.Diagnostics;

namespace Obsalin
{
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
}
