/*
 * Defines ACLR configuration and spectrum mask point value types, each in two forms. The _t1 forms
 * are plain fields behind properties. The _t forms also hold a non-serialized initGuard reference
 * that EnsureInitDone checks on every property access, ToString, Parse and Clone; whenever the
 * guard is null it zeroes the fields and allocates a new guard. Reset clears that guard to force
 * the same zeroing. All four types turn into text and back through StructHelper, and their
 * attributes attach ObjectEditor and ExpandableObjectConverter for property-grid editing.
 */
using Fenmenia.PXI.Maestro.UI.Common;

namespace Fenmenia.PXI.Maestro.UI.LteUplink
{
    /// <summary>See method header in testset for C description.</summary>
    [System.ComponentModel.Editor(typeof(ObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public struct afPtLteUplink_AclrConfig_t1 : System.ICloneable
    {
        /// <summary>
        /// These are plain fields with no guard, so a default instance reads as zero in all three
        /// and nothing in this struct ever resets them.
        /// </summary>
        private double bandwidth;
        private double frequency;
        private float alpha;

        public double Bandwidth
        {
            get { return this.bandwidth; }
            set { this.bandwidth = value; }
        }

        public double Frequency
        {
            get { return this.frequency; }
            set { this.frequency = value; }
        }

        public float Alpha
        {
            get { return this.alpha; }
            set { this.alpha = value; }
        }

        /// <summary>
        /// StructHelper builds the text, and Parse below runs the opposite conversion through the
        /// same helper with this struct's type.
        /// </summary>
        public override string ToString()
        {
            return StructHelper.ConvertStructToString(this);
        }

        public static afPtLteUplink_AclrConfig_t1 Parse(string s)
        {
            var obj = (afPtLteUplink_AclrConfig_t1)StructHelper.ConvertStringToStruct(s, typeof(afPtLteUplink_AclrConfig_t1));
            return obj;
        }

        /// <summary>
        /// MemberwiseClone on a struct boxes the current value and returns that boxed shallow copy,
        /// so the caller receives an object, not this struct.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>See method header in testset for C description.</summary>
    [System.ComponentModel.Editor(typeof(ObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public struct afPtLteUplink_AclrConfig_t : System.ICloneable
    {
        /// <summary>
        /// Ensure initialisation of struct done.
        /// </summary>
        [System.NonSerialized]
        private object initGuard;

        /// <summary>
        /// These fields stay meaningful only while initGuard is non-null, because EnsureInitDone
        /// rewrites all three to zero whenever it finds the guard null.
        /// </summary>
        private double bandwidth;
        private double frequency;
        private float alpha;

        /// <summary>Constructor</summary>
        public afPtLteUplink_AclrConfig_t(bool ignored)
        {
            // The bool argument is never read; calling this constructor zeroes the fields and
            // allocates the guard up front, so later accesses skip EnsureInitDone's reset branch.
            this.bandwidth = System.Convert.ToDouble(0);
            this.frequency = System.Convert.ToDouble(0);
            this.alpha = System.Convert.ToSingle(0);
            initGuard = new object();
        }

        /// <summary>
        /// A null guard, as in default(afPtLteUplink_AclrConfig_t) or after Reset, triggers zeroing
        /// of every field and a new guard object. A non-null guard leaves the struct untouched, so
        /// repeat calls cost one null check.
        /// </summary>
        private static void EnsureInitDone(ref afPtLteUplink_AclrConfig_t obj)
        {
            if (obj.initGuard == null)
            {
                obj.bandwidth = System.Convert.ToDouble(0);
                obj.frequency = System.Convert.ToDouble(0);
                obj.alpha = System.Convert.ToSingle(0);
                obj.initGuard = new object();
            }
        }

        public double Bandwidth
        {
            // Passing ref this lets EnsureInitDone store the new guard into this instance, so even
            // a getter can modify the struct on its first access.
            get { EnsureInitDone(ref this); return this.bandwidth; }
            set { EnsureInitDone(ref this); this.bandwidth = value; }
        }

        public double Frequency
        {
            get { EnsureInitDone(ref this); return this.frequency; }
            set { EnsureInitDone(ref this); this.frequency = value; }
        }

        public float Alpha
        {
            get { EnsureInitDone(ref this); return this.alpha; }
            set { EnsureInitDone(ref this); this.alpha = value; }
        }

        // Call this method before accessing struct to effectively invalidate contents
        // reinitialised (e.g. after use as rvalue argument to ref parameter)
        public void Reset()
        {
            // Nulling the guard forces EnsureInitDone into its zeroing branch, so every field
            // returns to zero and a fresh guard object replaces the old one.
            initGuard = null;
            EnsureInitDone(ref this);
        }

        public override string ToString()
        {
            EnsureInitDone(ref this);
            return StructHelper.ConvertStructToString(this);
        }

        public static afPtLteUplink_AclrConfig_t Parse(string s)
        {
            var obj = (afPtLteUplink_AclrConfig_t)StructHelper.ConvertStringToStruct(s, typeof(afPtLteUplink_AclrConfig_t));
            EnsureInitDone(ref obj);
            return obj;
        }

        object System.ICloneable.Clone()
        {
            // Initialising first means the boxed copy carries a non-null guard; that guard object
            // is shared by reference with this instance, not re-created.
            EnsureInitDone(ref this);
            return this.MemberwiseClone();
        }
    }

    /// <summary>See method header in testset for C description.</summary>
    [System.ComponentModel.Editor(typeof(ObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public struct afPtLteUplink_SpectrumMaskPoint_t1 : System.ICloneable
    {
        /// <summary>
        /// This struct holds the same three values as the guarded SpectrumMaskPoint_t below, but
        /// with no guard: default instances read as zero and there is no Reset.
        /// </summary>
        private double frequency;
        private float level;
        private double measBandwidth;

        public double Frequency
        {
            get { return this.frequency; }
            set { this.frequency = value; }
        }

        public float Level
        {
            get { return this.level; }
            set { this.level = value; }
        }

        public double MeasBandwidth
        {
            get { return this.measBandwidth; }
            set { this.measBandwidth = value; }
        }

        public override string ToString()
        {
            return StructHelper.ConvertStructToString(this);
        }

        public static afPtLteUplink_SpectrumMaskPoint_t1 Parse(string s)
        {
            var obj = (afPtLteUplink_SpectrumMaskPoint_t1)StructHelper.ConvertStringToStruct(s, typeof(afPtLteUplink_SpectrumMaskPoint_t1));
            return obj;
        }

        object System.ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>See method header in testset for C description.</summary>
    [System.ComponentModel.Editor(typeof(ObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public struct afPtLteUplink_SpectrumMaskPoint_t : System.ICloneable
    {
        /// <summary>
        /// Ensure initialisation of struct done.
        /// </summary>
        [System.NonSerialized]
        private object initGuard;

        /// <summary>
        /// These fields are guarded by initGuard exactly as in AclrConfig_t: EnsureInitDone zeroes
        /// frequency, level and measBandwidth whenever the guard is null.
        /// </summary>
        private double frequency;
        private float level;
        private double measBandwidth;

        /// <summary>Constructor</summary>
        public afPtLteUplink_SpectrumMaskPoint_t(bool ignored)
        {
            this.frequency = System.Convert.ToDouble(0);
            this.level = System.Convert.ToSingle(0);
            this.measBandwidth = System.Convert.ToDouble(0);
            initGuard = new object();
        }

        private static void EnsureInitDone(ref afPtLteUplink_SpectrumMaskPoint_t obj)
        {
            if (obj.initGuard == null)
            {
                obj.frequency = System.Convert.ToDouble(0);
                obj.level = System.Convert.ToSingle(0);
                obj.measBandwidth = System.Convert.ToDouble(0);
                obj.initGuard = new object();
            }
        }

        public double Frequency
        {
            get { EnsureInitDone(ref this); return this.frequency; }
            set { EnsureInitDone(ref this); this.frequency = value; }
        }

        public float Level
        {
            get { EnsureInitDone(ref this); return this.level; }
            set { EnsureInitDone(ref this); this.level = value; }
        }

        public double MeasBandwidth
        {
            get { EnsureInitDone(ref this); return this.measBandwidth; }
            set { EnsureInitDone(ref this); this.measBandwidth = value; }
        }

        // Call this method before accessing struct to effectively invalidate contents
        // reinitialised (e.g. after use as rvalue argument to ref parameter)
        public void Reset()
        {
            // This follows the same pattern as AclrConfig_t.Reset: clearing and then re-ensuring
            // leaves frequency, level and measBandwidth at zero with a new guard.
            initGuard = null;
            EnsureInitDone(ref this);
        }

        public override string ToString()
        {
            EnsureInitDone(ref this);
            return StructHelper.ConvertStructToString(this);
        }

        public static afPtLteUplink_SpectrumMaskPoint_t Parse(string s)
        {
            // The helper returns the struct boxed as object, so the cast unboxes it;
            // EnsureInitDone then runs on the local copy before it is returned.
            var obj = (afPtLteUplink_SpectrumMaskPoint_t)StructHelper.ConvertStringToStruct(s, typeof(afPtLteUplink_SpectrumMaskPoint_t));
            EnsureInitDone(ref obj);
            return obj;
        }

        object System.ICloneable.Clone()
        {
            EnsureInitDone(ref this);
            return this.MemberwiseClone();
        }
    }
}
