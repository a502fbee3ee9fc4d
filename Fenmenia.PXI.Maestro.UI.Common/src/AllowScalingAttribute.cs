/*
 * Attribute that records whether scaling is allowed and the range of Multiplier values it may use.
 * The constructor sets the range to the full span of the Multiplier enum, and the settable
 * MinMultiplier and MaxMultiplier properties can then narrow it where the attribute is applied.
 */
using System;

namespace Fenmenia.PXI.Maestro.UI.Common
{
    public class AllowScalingAttribute : Attribute
    {
        private bool allowScaling;
        private Multiplier minMultiplier = Multiplier.None;
        private Multiplier maxMultiplier = Multiplier.None;

        public AllowScalingAttribute(bool allowScaling)
        {
            this.allowScaling = allowScaling;
            // The constructor scans every Multiplier member and keeps the smallest and the
            // largest. None is itself a member, so starting both bounds there leaves no member
            // outside the range.
            Array values = Enum.GetValues(typeof(Multiplier));
            minMultiplier = Multiplier.None;
            maxMultiplier = Multiplier.None;
            foreach (Multiplier value in values)
            {
                if (value < minMultiplier)
                {
                    minMultiplier = value;
                }
                if (value > maxMultiplier)
                {
                    maxMultiplier = value;
                }
            }
        }

        public bool AllowScaling
        {
            get
            {
                return allowScaling;
            }
        }
        public Multiplier MinMultiplier
        {
            get
            {
                return minMultiplier;
            }
            set
            {
                minMultiplier = value;
            }
        }
        public Multiplier MaxMultiplier
        {
            get
            {
                return maxMultiplier;
            }
            set
            {
                maxMultiplier = value;
            }
        }
    }
}
