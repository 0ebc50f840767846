/*
 * Event data for a pull that holds a direction flag and a length, set by the constructor and
 * changeable through properties. The static constructor runs StateCustomerVisitor.RateTag and then
 * three empty static methods.
 */
using System;
using dalmetia.Visitors;

namespace dalmetia
{
    public class PullEventArgs : EventArgs
    {
        /// <summary>
        /// Backing field for IsToLeft.
        /// </summary>
        private bool m_QueueCustomer;

        /// <summary>
        /// Backing field for PullLength, taken as given with no range check.
        /// </summary>
        private int _ItemCustomer;

        private static PullEventArgs SetProcess;

        public bool IsToLeft
        {
            get
            {
                return m_QueueCustomer;
            }
            set
            {
                m_QueueCustomer = value;
            }
        }

        public int PullLength
        {
            get
            {
                return _ItemCustomer;
            }
            set
            {
                _ItemCustomer = value;
            }
        }

        /// <summary>
        /// Runs once, before the first instance or static member is used; if RateTag throws, the
        /// type cannot be used.
        /// </summary>
        static PullEventArgs()
        {
            StateCustomerVisitor.RateTag();

            CompareProcess();
            ComputeProcess();
            StopProcess();
        }

        public PullEventArgs(bool containsspec, int sizetoken)
        {
            m_QueueCustomer = containsspec;
            _ItemCustomer = sizetoken;
        }

        internal static bool CreateProcess()
        {
            return true;
        }

        /// <summary>
        /// Always returns null, so callers get no instance.
        /// </summary>
        internal static PullEventArgs InterruptProcess()
        {
            return null;
        }

        internal static void ComputeProcess()
        {
        }

        internal static void ListProcess()
        {
        }

        internal static void CompareProcess()
        {
        }

        internal static void StopProcess()
        {
        }
    }
}
