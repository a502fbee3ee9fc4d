using System;
using System.Collections.Generic;
using System.ComponentModel;
using Fenmenia.PXI.Maestro.UI.Common;

namespace Fenmenia.PXI.Maestro.UI.WLan
{
    #region afPtWLan_OfdmSpectralFlatnessPoint_t

    /// <summary>
    /// Plain variant of the spectral flatness point with no init guard. Its default value is all
    /// zeros and is usable as is. The attributes let the property editor expand the fields and open
    /// the shared object editor.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter)), Editor(typeof(Fenmenia.PXI.Maestro.UI.Common.ObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public struct afPtWLan_OfdmSpectralFlatnessPoint_t1 : ICloneable
    {
        #region Members
        private int carrier;
        private float lowerLimit;
        private float upperLimit;
        #endregion
        #region Properties
        
        public int Carrier
        {
            get { return this.carrier; }
            set { this.carrier = value; }
        }

        
        public float LowerLimit
        {
            get { return this.lowerLimit; }
            set { this.lowerLimit = value; }
        }

        
        public float UpperLimit
        {
            get { return this.upperLimit; }
            set { this.upperLimit = value; }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Converts a struct to a string
        /// </summary>
        /// <returns>A string built from the struct values</returns>
        /// <remarks>
        /// <para>The returned string is formatted as follows:
        /// <name>=<value>;[<name>=<value>;]...</para>
        /// <para>E.g. for this example struct:
        /// struct teststruct
        /// {
        ///    int intvar;
        ///    float fltvar;
        ///    string strvar;
        /// }
        /// </para>
        /// </remarks>
        public override string ToString()
        {
            // The field names and values go to text in name=value; form, which Parse reads back.
            return StructHelper.ConvertStructToString(this);
        }

        /// <summary>
        /// Parses the afPtWLan_OfdmSpectralFlatnessPoint_t1 from string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static afPtWLan_OfdmSpectralFlatnessPoint_t1 Parse(string s)
        {
            // A direct unboxing cast. It throws InvalidCastException if the helper returns a boxed
            // value of any other type.
            afPtWLan_OfdmSpectralFlatnessPoint_t1 varstruct = (afPtWLan_OfdmSpectralFlatnessPoint_t1)StructHelper.ConvertStringToStruct(s, typeof(afPtWLan_OfdmSpectralFlatnessPoint_t1));
            return varstruct;
        }
        #endregion
        #region ICloneable implementation
        /// <summary>
        /// MemberwiseClone on a struct boxes it and returns a field-by-field copy. Callers get an
        /// object and must unbox it.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
    }
    #endregion
    #region afPtWLan_OfdmSpectralFlatnessPoint_t

    /// <summary>
    /// Guarded variant of the spectral flatness point. Every member access first runs
    /// EnsureInitDone, so a default-constructed value, or one whose guard is null, gets its fields
    /// zeroed before use.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter)), Editor(typeof(Fenmenia.PXI.Maestro.UI.Common.ObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public struct afPtWLan_OfdmSpectralFlatnessPoint_t : ICloneable
    {
        /// <summary>
        /// The guard is excluded from serialization, so a deserialized copy comes back with a null
        /// guard. The next property access then resets its fields to zero.
        /// </summary>
        [NonSerialized]
        private object initGuard;
        #region Constructors

        /// <summary>
        /// C# does not allow a struct to declare a parameterless constructor, so this overload
        /// takes a bool that is never read. Any argument gives the same zeroed, guarded value.
        /// </summary>
        public afPtWLan_OfdmSpectralFlatnessPoint_t( bool ignored )
        {
            this.carrier = Convert.ToInt32((int)0);
            this.lowerLimit = Convert.ToSingle((float)0f);
            this.upperLimit = Convert.ToSingle((float)0f);
            this.initGuard = new object();
        }
        #endregion
 
        /// <summary>
        /// The null guard is the only signal that the fields have not been set. Any path that
        /// writes the fields but leaves the guard null (default(T), array elements,
        /// reflection-based filling, deserialization) has those fields overwritten with zeros on
        /// the next access. Once a guard object exists this does nothing, so repeated calls are
        /// cheap and never touch user values.
        /// </summary>
        private static void EnsureInitDone(ref afPtWLan_OfdmSpectralFlatnessPoint_t obj)
        {
            if(obj.initGuard == null)
            {
                obj.carrier = Convert.ToInt32((int)0);
                obj.lowerLimit = Convert.ToSingle((float)0f);
                obj.upperLimit = Convert.ToSingle((float)0f);
                // The guard is set last, after the fields are zeroed. Copies of the struct share
                // this same object reference, which is harmless because only its null-ness is ever
                // tested.
                obj.initGuard = new object();
            }
        }
        #region Members
        private int carrier;
        private float lowerLimit;
        private float upperLimit;
        #endregion
        #region Properties
        
        public int Carrier
        {
            // Passing this by ref lets the check set up the struct in place. Inside a struct
            // member, this is the instance itself. On a copy, such as a value read from a readonly
            // field or a property, only the copy is set up.
            get { EnsureInitDone(ref this); return this.carrier; }
            set { EnsureInitDone(ref this); this.carrier = value; }
        }

        
        public float LowerLimit
        {
            get { EnsureInitDone(ref this); return this.lowerLimit; }
            set { EnsureInitDone(ref this); this.lowerLimit = value; }
        }

        
        public float UpperLimit
        {
            get { EnsureInitDone(ref this); return this.upperLimit; }
            set { EnsureInitDone(ref this); this.upperLimit = value; }
        }

        /// <summary>
        /// Clearing the guard before the check forces the zeroing branch, which returns Carrier,
        /// LowerLimit and UpperLimit to 0 and gives the value a fresh guard.
        /// </summary>
        public void Reset()
        {
            this.initGuard = null;
            EnsureInitDone(ref this);
        }
        #endregion
        #region Methods

        /// <summary>
        /// Converts a struct to a string
        /// </summary>
        /// <returns>A string built from the struct values</returns>
        /// <remarks>
        /// <para>The returned string is formatted as follows:
        /// <name>=<value>;[<name>=<value>;]...</para>
        /// <para>E.g. for this example struct:
        /// struct teststruct
        /// {
        ///    int intvar;
        ///    float fltvar;
        ///    string strvar;
        /// }
        /// </para>
        /// </remarks>
        public override string ToString()
        {
            // Set up before formatting, so a default value prints as zeros.
            EnsureInitDone(ref this);
            return StructHelper.ConvertStructToString(this);
        }

        /// <summary>
        /// Parses the afPtWLan_OfdmSpectralFlatnessPoint_t from string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static afPtWLan_OfdmSpectralFlatnessPoint_t Parse(string s)
        {
            // The result is boxed and then unboxed through object. This cast throws if the helper
            // returns a different struct type.
            afPtWLan_OfdmSpectralFlatnessPoint_t varstruct = (afPtWLan_OfdmSpectralFlatnessPoint_t)(object)StructHelper.ConvertStringToStruct(s, typeof(afPtWLan_OfdmSpectralFlatnessPoint_t));
            // Runs on the local copy so the returned value carries a guard. If the helper left the
            // guard null, the fields read from the text are replaced by zeros at this point.
            EnsureInitDone(ref varstruct);
            return varstruct;
        }
        #endregion
        #region ICloneable implementation
        object ICloneable.Clone()
        {
            // Set up first, so the boxed clone and this instance share a non-null guard and the
            // clone keeps its fields on first access.
            EnsureInitDone(ref this);
            return this.MemberwiseClone();
        }
        #endregion
    }
    #endregion
    #region afPtWLan_SpectrumMaskPoint_t

    /// <summary>
    /// Plain variant of the spectrum mask point, with no guard. Frequency is a double and Level a
    /// float, and the text form lists both.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter)), Editor(typeof(Fenmenia.PXI.Maestro.UI.Common.ObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public struct afPtWLan_SpectrumMaskPoint_t1 : ICloneable
    {
        #region Members
        private double frequency;
        private float level;
        #endregion
        #region Properties
        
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
        #endregion
        #region Methods

        /// <summary>
        /// Converts a struct to a string
        /// </summary>
        /// <returns>A string built from the struct values</returns>
        /// <remarks>
        /// <para>The returned string is formatted as follows:
        /// <name>=<value>;[<name>=<value>;]...</para>
        /// <para>E.g. for this example struct:
        /// struct teststruct
        /// {
        ///    int intvar;
        ///    float fltvar;
        ///    string strvar;
        /// }
        /// </para>
        /// </remarks>
        public override string ToString()
        {
            // Produces the name=value; text that Parse below reads back.
            return StructHelper.ConvertStructToString(this);
        }

        /// <summary>
        /// Parses the afPtWLan_SpectrumMaskPoint_t1 from string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static afPtWLan_SpectrumMaskPoint_t1 Parse(string s)
        {
            // Direct unboxing cast. It throws InvalidCastException on any other returned type.
            afPtWLan_SpectrumMaskPoint_t1 varstruct = (afPtWLan_SpectrumMaskPoint_t1)StructHelper.ConvertStringToStruct(s, typeof(afPtWLan_SpectrumMaskPoint_t1));
            return varstruct;
        }
        #endregion
        #region ICloneable implementation
        object ICloneable.Clone()
        {
            // Returns a boxed field-by-field copy.
            return this.MemberwiseClone();
        }
        #endregion
    }
    #endregion
    #region afPtWLan_SpectrumMaskPoint_t

    /// <summary>
    /// Guarded variant of the spectrum mask point. Each member first ensures Frequency and Level
    /// have been zeroed when the guard is null.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter)), Editor(typeof(Fenmenia.PXI.Maestro.UI.Common.ObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public struct afPtWLan_SpectrumMaskPoint_t : ICloneable
    {
        /// <summary>
        /// Excluded from serialization. After deserialization the guard is null, so the next access
        /// resets Frequency and Level to 0.
        /// </summary>
        [NonSerialized]
        private object initGuard;
        #region Constructors

        /// <summary>
        /// The bool only makes this constructor distinct from the parameterless one a struct cannot
        /// declare. Its value is ignored.
        /// </summary>
        public afPtWLan_SpectrumMaskPoint_t( bool ignored )
        {
            this.frequency = Convert.ToDouble((double)0d);
            this.level = Convert.ToSingle((float)0f);
            this.initGuard = new object();
        }
        #endregion
 
        /// <summary>
        /// Acts only while the guard is null. Fields written without a guard are zeroed here on
        /// first access, and once the guard exists later calls change nothing.
        /// </summary>
        private static void EnsureInitDone(ref afPtWLan_SpectrumMaskPoint_t obj)
        {
            if(obj.initGuard == null)
            {
                obj.frequency = Convert.ToDouble((double)0d);
                obj.level = Convert.ToSingle((float)0f);
                obj.initGuard = new object();
            }
        }
        #region Members
        private double frequency;
        private float level;
        #endregion
        #region Properties
        
        public double Frequency
        {
            // The by-ref check sets up the struct in place. On a copy, only that copy gets a
            // guard.
            get { EnsureInitDone(ref this); return this.frequency; }
            set { EnsureInitDone(ref this); this.frequency = value; }
        }

        
        public float Level
        {
            get { EnsureInitDone(ref this); return this.level; }
            set { EnsureInitDone(ref this); this.level = value; }
        }

        /// <summary>
        /// Nulling the guard first makes the check zero Frequency and Level and attach a new guard.
        /// </summary>
        public void Reset()
        {
            this.initGuard = null;
            EnsureInitDone(ref this);
        }
        #endregion
        #region Methods

        /// <summary>
        /// Converts a struct to a string
        /// </summary>
        /// <returns>A string built from the struct values</returns>
        /// <remarks>
        /// <para>The returned string is formatted as follows:
        /// <name>=<value>;[<name>=<value>;]...</para>
        /// <para>E.g. for this example struct:
        /// struct teststruct
        /// {
        ///    int intvar;
        ///    float fltvar;
        ///    string strvar;
        /// }
        /// </para>
        /// </remarks>
        public override string ToString()
        {
            // Ensures a default value formats as zeros.
            EnsureInitDone(ref this);
            return StructHelper.ConvertStructToString(this);
        }

        /// <summary>
        /// Parses the afPtWLan_SpectrumMaskPoint_t from string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static afPtWLan_SpectrumMaskPoint_t Parse(string s)
        {
            // Unboxed through object. It throws if the helper returns another type.
            afPtWLan_SpectrumMaskPoint_t varstruct = (afPtWLan_SpectrumMaskPoint_t)(object)StructHelper.ConvertStringToStruct(s, typeof(afPtWLan_SpectrumMaskPoint_t));
            // Gives the parsed copy a guard. If the helper left it null, the parsed Frequency and
            // Level become 0 here.
            EnsureInitDone(ref varstruct);
            return varstruct;
        }
        #endregion
        #region ICloneable implementation
        object ICloneable.Clone()
        {
            // Sets up before copying, so the clone shares a non-null guard.
            EnsureInitDone(ref this);
            return this.MemberwiseClone();
        }
        #endregion
    }
    #endregion
    #region afPtWLan_Complex_Cartesian_t

    /// <summary>
    /// Plain Cartesian complex value, with real and imaginary parts as floats and no guard. It is
    /// the value type of Mimo_ChannelMatrix_CartesianIndexedObject1.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter)), Editor(typeof(Fenmenia.PXI.Maestro.UI.Common.ObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public struct afPtWLan_Complex_Cartesian_t1 : ICloneable
    {
        #region Members
        private float real;
        private float imag;
        #endregion
        #region Properties
        
        public float Real
        {
            get { return this.real; }
            set { this.real = value; }
        }

        
        public float Imag
        {
            get { return this.imag; }
            set { this.imag = value; }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Converts a struct to a string
        /// </summary>
        /// <returns>A string built from the struct values</returns>
        /// <remarks>
        /// <para>The returned string is formatted as follows:
        /// <name>=<value>;[<name>=<value>;]...</para>
        /// <para>E.g. for this example struct:
        /// struct teststruct
        /// {
        ///    int intvar;
        ///    float fltvar;
        ///    string strvar;
        /// }
        /// </para>
        /// </remarks>
        public override string ToString()
        {
            // Produces the name=value; text that Parse reads back.
            return StructHelper.ConvertStructToString(this);
        }

        /// <summary>
        /// Parses the afPtWLan_Complex_Cartesian_t1 from string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static afPtWLan_Complex_Cartesian_t1 Parse(string s)
        {
            // Direct unboxing cast. It throws InvalidCastException on any other returned type.
            afPtWLan_Complex_Cartesian_t1 varstruct = (afPtWLan_Complex_Cartesian_t1)StructHelper.ConvertStringToStruct(s, typeof(afPtWLan_Complex_Cartesian_t1));
            return varstruct;
        }
        #endregion
        #region ICloneable implementation
        object ICloneable.Clone()
        {
            // Returns a boxed copy of Real and Imag.
            return this.MemberwiseClone();
        }
        #endregion
    }
    #endregion
    #region afPtWLan_Complex_Cartesian_t

    /// <summary>
    /// Guarded Cartesian complex value, used as the element of
    /// Mimo_ChannelMatrix_CartesianIndexedObject. Each member first zeroes Real and Imag if the
    /// guard is null.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter)), Editor(typeof(Fenmenia.PXI.Maestro.UI.Common.ObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public struct afPtWLan_Complex_Cartesian_t : ICloneable
    {
        /// <summary>
        /// Excluded from serialization, so a deserialized value has Real and Imag reset to 0 on
        /// first access.
        /// </summary>
        [NonSerialized]
        private object initGuard;
        #region Constructors

        /// <summary>
        /// The ignored bool exists only because a struct cannot declare its own parameterless
        /// constructor.
        /// </summary>
        public afPtWLan_Complex_Cartesian_t( bool ignored )
        {
            this.real = Convert.ToSingle((float)0f);
            this.imag = Convert.ToSingle((float)0f);
            this.initGuard = new object();
        }
        #endregion
 
        /// <summary>
        /// Zeroing happens only while the guard is null. After that, values set through the
        /// properties are kept.
        /// </summary>
        private static void EnsureInitDone(ref afPtWLan_Complex_Cartesian_t obj)
        {
            if(obj.initGuard == null)
            {
                obj.real = Convert.ToSingle((float)0f);
                obj.imag = Convert.ToSingle((float)0f);
                obj.initGuard = new object();
            }
        }
        #region Members
        private float real;
        private float imag;
        #endregion
        #region Properties
        
        public float Real
        {
            // The by-ref check sets up this instance. A copy returned from a container property is
            // set up only as that copy.
            get { EnsureInitDone(ref this); return this.real; }
            set { EnsureInitDone(ref this); this.real = value; }
        }

        
        public float Imag
        {
            get { EnsureInitDone(ref this); return this.imag; }
            set { EnsureInitDone(ref this); this.imag = value; }
        }

        /// <summary>
        /// Forces Real and Imag back to 0 with a new guard.
        /// </summary>
        public void Reset()
        {
            this.initGuard = null;
            EnsureInitDone(ref this);
        }
        #endregion
        #region Methods

        /// <summary>
        /// Converts a struct to a string
        /// </summary>
        /// <returns>A string built from the struct values</returns>
        /// <remarks>
        /// <para>The returned string is formatted as follows:
        /// <name>=<value>;[<name>=<value>;]...</para>
        /// <para>E.g. for this example struct:
        /// struct teststruct
        /// {
        ///    int intvar;
        ///    float fltvar;
        ///    string strvar;
        /// }
        /// </para>
        /// </remarks>
        public override string ToString()
        {
            // Ensures a default value formats as zeros.
            EnsureInitDone(ref this);
            return StructHelper.ConvertStructToString(this);
        }

        /// <summary>
        /// Parses the afPtWLan_Complex_Cartesian_t from string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static afPtWLan_Complex_Cartesian_t Parse(string s)
        {
            // Unboxed through object. It throws if the helper returns another type.
            afPtWLan_Complex_Cartesian_t varstruct = (afPtWLan_Complex_Cartesian_t)(object)StructHelper.ConvertStringToStruct(s, typeof(afPtWLan_Complex_Cartesian_t));
            // Gives the parsed copy a guard. A null guard left by the helper would turn the parsed
            // parts into 0 here.
            EnsureInitDone(ref varstruct);
            return varstruct;
        }
        #endregion
        #region ICloneable implementation
        object ICloneable.Clone()
        {
            // Sets up first, so the clone keeps its parts on first access.
            EnsureInitDone(ref this);
            return this.MemberwiseClone();
        }
        #endregion
    }
    #endregion
    #region afPtWLan_Complex_Polar_t

    /// <summary>
    /// Plain polar complex value, with magnitude and angle as floats and no guard. It is the value
    /// type of Mimo_ChannelMatrix_PolarIndexedObject1.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter)), Editor(typeof(Fenmenia.PXI.Maestro.UI.Common.ObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public struct afPtWLan_Complex_Polar_t1 : ICloneable
    {
        #region Members
        private float magnitude;
        private float angle;
        #endregion
        #region Properties
        
        public float Magnitude
        {
            get { return this.magnitude; }
            set { this.magnitude = value; }
        }

        
        public float Angle
        {
            get { return this.angle; }
            set { this.angle = value; }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Converts a struct to a string
        /// </summary>
        /// <returns>A string built from the struct values</returns>
        /// <remarks>
        /// <para>The returned string is formatted as follows:
        /// <name>=<value>;[<name>=<value>;]...</para>
        /// <para>E.g. for this example struct:
        /// struct teststruct
        /// {
        ///    int intvar;
        ///    float fltvar;
        ///    string strvar;
        /// }
        /// </para>
        /// </remarks>
        public override string ToString()
        {
            // Produces the name=value; text that Parse reads back.
            return StructHelper.ConvertStructToString(this);
        }

        /// <summary>
        /// Parses the afPtWLan_Complex_Polar_t1 from string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static afPtWLan_Complex_Polar_t1 Parse(string s)
        {
            // Direct unboxing cast. It throws InvalidCastException on any other returned type.
            afPtWLan_Complex_Polar_t1 varstruct = (afPtWLan_Complex_Polar_t1)StructHelper.ConvertStringToStruct(s, typeof(afPtWLan_Complex_Polar_t1));
            return varstruct;
        }
        #endregion
        #region ICloneable implementation
        object ICloneable.Clone()
        {
            // Returns a boxed copy of Magnitude and Angle.
            return this.MemberwiseClone();
        }
        #endregion
    }
    #endregion
    #region afPtWLan_Complex_Polar_t

    /// <summary>
    /// Guarded polar complex value, used as the element of Mimo_ChannelMatrix_PolarIndexedObject.
    /// Each member first zeroes Magnitude and Angle if the guard is null.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter)), Editor(typeof(Fenmenia.PXI.Maestro.UI.Common.ObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public struct afPtWLan_Complex_Polar_t : ICloneable
    {
        /// <summary>
        /// Excluded from serialization, so a deserialized value has Magnitude and Angle reset to 0
        /// on first access.
        /// </summary>
        [NonSerialized]
        private object initGuard;
        #region Constructors

        /// <summary>
        /// The ignored bool stands in for the parameterless constructor a struct cannot declare.
        /// </summary>
        public afPtWLan_Complex_Polar_t( bool ignored )
        {
            this.magnitude = Convert.ToSingle((float)0f);
            this.angle = Convert.ToSingle((float)0f);
            this.initGuard = new object();
        }
        #endregion
 
        /// <summary>
        /// Zeroing happens only while the guard is null. Later calls leave user values untouched.
        /// </summary>
        private static void EnsureInitDone(ref afPtWLan_Complex_Polar_t obj)
        {
            if(obj.initGuard == null)
            {
                obj.magnitude = Convert.ToSingle((float)0f);
                obj.angle = Convert.ToSingle((float)0f);
                obj.initGuard = new object();
            }
        }
        #region Members
        private float magnitude;
        private float angle;
        #endregion
        #region Properties
        
        public float Magnitude
        {
            // The by-ref check sets up this instance in place, or only the copy when called on
            // one.
            get { EnsureInitDone(ref this); return this.magnitude; }
            set { EnsureInitDone(ref this); this.magnitude = value; }
        }

        
        public float Angle
        {
            get { EnsureInitDone(ref this); return this.angle; }
            set { EnsureInitDone(ref this); this.angle = value; }
        }

        /// <summary>
        /// Forces Magnitude and Angle back to 0 with a new guard.
        /// </summary>
        public void Reset()
        {
            this.initGuard = null;
            EnsureInitDone(ref this);
        }
        #endregion
        #region Methods

        /// <summary>
        /// Converts a struct to a string
        /// </summary>
        /// <returns>A string built from the struct values</returns>
        /// <remarks>
        /// <para>The returned string is formatted as follows:
        /// <name>=<value>;[<name>=<value>;]...</para>
        /// <para>E.g. for this example struct:
        /// struct teststruct
        /// {
        ///    int intvar;
        ///    float fltvar;
        ///    string strvar;
        /// }
        /// </para>
        /// </remarks>
        public override string ToString()
        {
            // Ensures a default value formats as zeros.
            EnsureInitDone(ref this);
            return StructHelper.ConvertStructToString(this);
        }

        /// <summary>
        /// Parses the afPtWLan_Complex_Polar_t from string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static afPtWLan_Complex_Polar_t Parse(string s)
        {
            // Unboxed through object. It throws if the helper returns another type.
            afPtWLan_Complex_Polar_t varstruct = (afPtWLan_Complex_Polar_t)(object)StructHelper.ConvertStringToStruct(s, typeof(afPtWLan_Complex_Polar_t));
            // Gives the parsed copy a guard. A null guard left by the helper would zero the parsed
            // values here.
            EnsureInitDone(ref varstruct);
            return varstruct;
        }
        #endregion
        #region ICloneable implementation
        object ICloneable.Clone()
        {
            // Sets up first, so the clone keeps its values on first access.
            EnsureInitDone(ref this);
            return this.MemberwiseClone();
        }
        #endregion
    }
    #endregion

    // Indexed object structures
    #region ChannelStartFreq

    /// <summary>
    /// Container for the indexed structure FreqBand:ChannelStartFreq
    /// </summary>
    // <category:Fenmenia.PXI.Maestro.UI.WLan.afPtWLan_FreqBand_t>[<value>]<value:System.Double> = <chars:afPtWLan_FreqBand_t> + <chars:System.Double>
    [IndexedObjectType( typeof( afPtWLan_FreqBand_t ), typeof( Double ) )]
    public struct ChannelStartFreqIndexedObject : IndexedObject, IndexedObjectBase
    {
        #region Inner structures

        /// <summary>
        /// A default instance has the first afPtWLan_FreqBand_t value, in numeric terms 0, as its
        /// index and 0.0 as its frequency.
        /// </summary>
        private afPtWLan_FreqBand_t freqBand;
        private Double channelStartFreq;
        #endregion


        /// <summary>
        /// The Index and Value categories group the two properties in the property grid.
        /// </summary>
        [Category( "Index" )]
        public afPtWLan_FreqBand_t FreqBand
        {
            get { return this.freqBand; }
            set { this.freqBand = value; }
        }


        [Category( "Value" )]
        public Double ChannelStartFreq
        {
            get { return this.channelStartFreq; }
            set { this.channelStartFreq = value; }
        }


        /// <summary>
        /// Converts an indexed structure to a string
        /// </summary>
        /// <returns>A string built from the structure values</returns>
        /// <remarks>
        /// <para>The returned string is formatted as follows:
        /// [<name>]<name>=<value>;[<name>=<value>;]...</para>
        /// <para>E.g. for this example indexed struct:
        /// struct MyStruct
        /// {
        ///    [IndexedObjectType(typeof(int), typeof(short))]
        ///    indstruct
        ///    {
        ///       int   Index; 
        ///       short Value;
        ///    }
        /// }
        /// </para>
        /// </remarks>
        public override String ToString()
        {
            return StructHelper.ConvertIndexedStructToString( this );
        }


        /// <summary>
        /// Parses the ChannelStartFreqIndexedObject from string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static new ChannelStartFreqIndexedObject Parse( String s )
        {
            // A null default index is handed to the helper when the text gives no index of its
            // own.
            return ChannelStartFreqIndexedObject.Parse( s, null );
        }


        /// <summary>
        /// Parses the ChannelStartFreqIndexedObject from string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static new ChannelStartFreqIndexedObject Parse( String s, String defaultIndexValue )
        {
            // The new modifier hides an inherited Parse with the same signature, so a call through
            // the base type does not reach this one.
            return (ChannelStartFreqIndexedObject) StructHelper.ConvertStringToIndexedStruct( s, typeof( ChannelStartFreqIndexedObject ), defaultIndexValue );
        }



        #region IIndexedObject implementation
        Object IndexedObject.Index
        {
            get { return this.freqBand; }
            // Unboxing must match the exact type. A boxed int or a value of another enum throws
            // InvalidCastException.
            set { this.freqBand = (afPtWLan_FreqBand_t)value; }
        }

        Object IndexedObject.Value
        {
            get { return this.channelStartFreq; }
            // Only a boxed Double is accepted. A boxed float or int throws instead of being
            // widened.
            set { this.channelStartFreq = (Double)value; }
        }
        #endregion
    }
    #endregion
    #region ChannelCenterFreqIndex

    /// <summary>
    /// Container for the indexed structure Segment:ChannelCenterFreqIndex
    /// </summary>
    // <category:Fenmenia.PXI.Maestro.UI.WLan.afPtWLan_FreqSegment_t>[<value>]<value:System.UInt32> = <chars:afPtWLan_FreqSegment_t> + <chars:System.UInt32>
    [IndexedObjectType( typeof( afPtWLan_FreqSegment_t ), typeof( UInt32 ) )]
    public struct ChannelCenterFreqIndexIndexedObject : IndexedObject, IndexedObjectBase
    {
        #region Inner structures

        private afPtWLan_FreqSegment_t segment;
        private UInt32 channelCenterFreqIndex;
        #endregion


        [Category( "Index" )]
        public afPtWLan_FreqSegment_t Segment
        {
            get { return this.segment; }
            set { this.segment = value; }
        }


        [Category( "Value" )]
        public UInt32 ChannelCenterFreqIndex
        {
            get { return this.channelCenterFreqIndex; }
            set { this.channelCenterFreqIndex = value; }
        }


        /// <summary>
        /// Converts an indexed structure to a string
        /// </summary>
        /// <returns>A string built from the structure values</returns>
        /// <remarks>
        /// <para>The returned string is formatted as follows:
        /// [<name>]<name>=<value>;[<name>=<value>;]...</para>
        /// <para>E.g. for this example indexed struct:
        /// struct MyStruct
        /// {
        ///    [IndexedObjectType(typeof(int), typeof(short))]
        ///    indstruct
        ///    {
        ///       int   Index; 
        ///       short Value;
        ///    }
        /// }
        /// </para>
        /// </remarks>
        public override String ToString()
        {
            return StructHelper.ConvertIndexedStructToString( this );
        }


        /// <summary>
        /// Parses the ChannelCenterFreqIndexIndexedObject from string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static new ChannelCenterFreqIndexIndexedObject Parse( String s )
        {
            // Passes a null default index to the helper.
            return ChannelCenterFreqIndexIndexedObject.Parse( s, null );
        }


        /// <summary>
        /// Parses the ChannelCenterFreqIndexIndexedObject from string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static new ChannelCenterFreqIndexIndexedObject Parse( String s, String defaultIndexValue )
        {
            // The new modifier hides the inherited Parse. Calls through the base type do not come
            // here.
            return (ChannelCenterFreqIndexIndexedObject) StructHelper.ConvertStringToIndexedStruct( s, typeof( ChannelCenterFreqIndexIndexedObject ), defaultIndexValue );
        }



        #region IIndexedObject implementation
        Object IndexedObject.Index
        {
            get { return this.segment; }
            // Throws InvalidCastException unless the boxed value is exactly
            // afPtWLan_FreqSegment_t.
            set { this.segment = (afPtWLan_FreqSegment_t)value; }
        }

        Object IndexedObject.Value
        {
            get { return this.channelCenterFreqIndex; }
            // Throws unless the boxed value is exactly UInt32. A boxed int holding 5 is rejected.
            set { this.channelCenterFreqIndex = (UInt32)value; }
        }
        #endregion
    }
    #endregion
    #region AntennaState

    /// <summary>
    /// Container for the indexed structure Antenna:AntennaState
    /// </summary>
    // <category:System.UInt32>[<value>]<value:Fenmenia.PXI.Maestro.UI.Common.AFBOOL> = <chars:System.UInt32> + <chars:Fenmenia.PXI.Maestro.UI.Common.AFBOOL>
    [IndexedObjectType( typeof( UInt32 ), typeof( Fenmenia.PXI.Maestro.UI.Common.AFBOOL ) )]
    public struct AntennaStateIndexedObject : IndexedObject, IndexedObjectBase
    {
        #region Inner structures

        private UInt32 antenna;
        private Fenmenia.PXI.Maestro.UI.Common.AFBOOL antennaState;
        #endregion


        [Category( "Index" )]
        public UInt32 Antenna
        {
            get { return this.antenna; }
            set { this.antenna = value; }
        }


        [Category( "Value" )]
        public Fenmenia.PXI.Maestro.UI.Common.AFBOOL AntennaState
        {
            get { return this.antennaState; }
            set { this.antennaState = value; }
        }


        /// <summary>
        /// Converts an indexed structure to a string
        /// </summary>
        /// <returns>A string built from the structure values</returns>
        /// <remarks>
        /// <para>The returned string is formatted as follows:
        /// [<name>]<name>=<value>;[<name>=<value>;]...</para>
        /// <para>E.g. for this example indexed struct:
        /// struct MyStruct
        /// {
        ///    [IndexedObjectType(typeof(int), typeof(short))]
        ///    indstruct
        ///    {
        ///       int   Index; 
        ///       short Value;
        ///    }
        /// }
        /// </para>
        /// </remarks>
        public override String ToString()
        {
            return StructHelper.ConvertIndexedStructToString( this );
        }


        /// <summary>
        /// Parses the AntennaStateIndexedObject from string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static new AntennaStateIndexedObject Parse( String s )
        {
            // Passes a null default index to the helper.
            return AntennaStateIndexedObject.Parse( s, null );
        }


        /// <summary>
        /// Parses the AntennaStateIndexedObject from string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static new AntennaStateIndexedObject Parse( String s, String defaultIndexValue )
        {
            // The new modifier hides the inherited Parse.
            return (AntennaStateIndexedObject) StructHelper.ConvertStringToIndexedStruct( s, typeof( AntennaStateIndexedObject ), defaultIndexValue );
        }



        #region IIndexedObject implementation
        Object IndexedObject.Index
        {
            get { return this.antenna; }
            // Only a boxed UInt32 is accepted. A boxed int such as 1 throws InvalidCastException.
            set { this.antenna = (UInt32)value; }
        }

        Object IndexedObject.Value
        {
            get { return this.antennaState; }
            // Unboxing needs exactly an AFBOOL. Other boxed types throw.
            set { this.antennaState = (Fenmenia.PXI.Maestro.UI.Common.AFBOOL)value; }
        }
        #endregion
    }
    #endregion
    #region Mimo_ChannelMatrix_Cartesian

    /// <summary>
    /// Multiple Container for the indexed structure
    /// </summary>
    [IndexedObjectType( new Type[] { typeof( UInt32 ), typeof( UInt32 ) }, typeof( afPtWLan_Complex_Cartesian_t ) )]
    public struct Mimo_ChannelMatrix_CartesianIndexedObject : MultipleIndexedObject, IndexedObjectBase
    {
        #region Inner structures

        private UInt32 antenna;
        private UInt32 streamIndex;
        // The element is the guarded Cartesian struct. A default container holds it with a null
        // guard, and it is set up on first member access.
        private afPtWLan_Complex_Cartesian_t mimo_ChannelMatrix_Cartesian;
        #endregion


        [Category( "Index" )]
        public UInt32 Antenna
        {
            get { return this.antenna; }
            set { this.antenna = value; }
        }


        [Category( "Index" )]
        public UInt32 StreamIndex
        {
            get { return this.streamIndex; }
            set { this.streamIndex = value; }
        }


        [Category( "Value" )]
        public afPtWLan_Complex_Cartesian_t Mimo_ChannelMatrix_Cartesian
        {
            // Returns a copy of the element. Changing Real on the result does not update the
            // container, so assign a whole new value instead.
            get { return this.mimo_ChannelMatrix_Cartesian; }
            set { this.mimo_ChannelMatrix_Cartesian = value; }
        }


        /// <summary>
        /// Converts an indexed structure to a string
        /// </summary>
        /// <returns>A string built from the structure values</returns>
        /// <remarks>
        /// <para>The returned string is formatted as follows:
        /// [<name>]<name>=<value>;[<name>=<value>;]...</para>
        /// <para>E.g. for this example indexed struct:
        /// struct MyStruct
        /// {
        ///    [IndexedObjectType(typeof(int), typeof(short))]
        ///    indstruct
        ///    {
        ///       int   Index; 
        ///       short Value;
        ///    }
        /// }
        /// </para>
        /// </remarks>
        public override String ToString()
        {
            return StructHelper.ConvertIndexedStructToString( this );
        }


        /// <summary>
        /// Parses the Mimo_ChannelMatrix_CartesianIndexedObject from string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static new Mimo_ChannelMatrix_CartesianIndexedObject Parse( String s )
        {
            // Passes a null default index to the helper.
            return Mimo_ChannelMatrix_CartesianIndexedObject.Parse( s, null );
        }


        /// <summary>
        /// Parses the Mimo_ChannelMatrix_CartesianIndexedObject from string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static new Mimo_ChannelMatrix_CartesianIndexedObject Parse( String s, String defaultIndexValue )
        {
            // The new modifier hides the inherited Parse.
            return (Mimo_ChannelMatrix_CartesianIndexedObject) StructHelper.ConvertStringToIndexedStruct( s, typeof( Mimo_ChannelMatrix_CartesianIndexedObject ), defaultIndexValue );
        }


        #region IMultipleIndexedObject implementation
        Object[] MultipleIndexedObject.Indexes
        {
            get
            {
                // Builds a new array on every call. It holds boxed copies of both indexes, so
                // writing into it does not change this struct.
                List<Object> indexes = new List<object>();
                indexes.Add( this.antenna );
                indexes.Add( this.streamIndex );
                return indexes.ToArray();
            }
        }

        void MultipleIndexedObject.SetIndex( int index, object value )
        {
            // Positions other than 0 and 1 fall through with no effect and no exception.
            switch ( index )
            {
                case 0:
                    // Throws InvalidCastException unless value is a boxed UInt32.
                    this.antenna = (UInt32)value;
                    break;
                case 1:
                    this.streamIndex = (UInt32)value;
                    break;
            }
        }

        Object MultipleIndexedObject.Value
        {
            get { return this.mimo_ChannelMatrix_Cartesian; }
            // Only a boxed afPtWLan_Complex_Cartesian_t is accepted. The plain _t1 variant throws
            // here.
            set { this.mimo_ChannelMatrix_Cartesian = (afPtWLan_Complex_Cartesian_t)value; }
        }
        #endregion
    }
    #endregion
    #region Mimo_ChannelMatrix_Cartesian

    /// <summary>
    /// Multiple Container for the indexed structure
    /// </summary>
    [IndexedObjectType( new Type[] { typeof( UInt32 ), typeof( UInt32 ) }, typeof( afPtWLan_Complex_Cartesian_t1 ) )]
    public struct Mimo_ChannelMatrix_CartesianIndexedObject1 : MultipleIndexedObject, IndexedObjectBase
    {
        #region Inner structures

        private UInt32 antenna;
        private UInt32 streamIndex;
        private afPtWLan_Complex_Cartesian_t1 mimo_ChannelMatrix_Cartesian;
        #endregion


        [Category( "Index" )]
        public UInt32 Antenna
        {
            get { return this.antenna; }
            set { this.antenna = value; }
        }


        [Category( "Index" )]
        public UInt32 StreamIndex
        {
            get { return this.streamIndex; }
            set { this.streamIndex = value; }
        }


        [Category( "Value" )]
        public afPtWLan_Complex_Cartesian_t1 Mimo_ChannelMatrix_Cartesian
        {
            // Returns a copy. Assign a whole element to change the stored value.
            get { return this.mimo_ChannelMatrix_Cartesian; }
            set { this.mimo_ChannelMatrix_Cartesian = value; }
        }


        /// <summary>
        /// Converts an indexed structure to a string
        /// </summary>
        /// <returns>A string built from the structure values</returns>
        /// <remarks>
        /// <para>The returned string is formatted as follows:
        /// [<name>]<name>=<value>;[<name>=<value>;]...</para>
        /// <para>E.g. for this example indexed struct:
        /// struct MyStruct
        /// {
        ///    [IndexedObjectType(typeof(int), typeof(short))]
        ///    indstruct
        ///    {
        ///       int   Index; 
        ///       short Value;
        ///    }
        /// }
        /// </para>
        /// </remarks>
        public override String ToString()
        {
            return StructHelper.ConvertIndexedStructToString( this );
        }


        /// <summary>
        /// Parses the Mimo_ChannelMatrix_CartesianIndexedObject1 from string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static new Mimo_ChannelMatrix_CartesianIndexedObject1 Parse( String s )
        {
            // Passes a null default index to the helper.
            return Mimo_ChannelMatrix_CartesianIndexedObject1.Parse( s, null );
        }


        /// <summary>
        /// Parses the Mimo_ChannelMatrix_CartesianIndexedObject1 from string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static new Mimo_ChannelMatrix_CartesianIndexedObject1 Parse( String s, String defaultIndexValue )
        {
            // The new modifier hides the inherited Parse.
            return (Mimo_ChannelMatrix_CartesianIndexedObject1) StructHelper.ConvertStringToIndexedStruct( s, typeof( Mimo_ChannelMatrix_CartesianIndexedObject1 ), defaultIndexValue );
        }


        #region IMultipleIndexedObject implementation
        Object[] MultipleIndexedObject.Indexes
        {
            get
            {
                // Returns a new array of boxed copies, in the order Antenna then StreamIndex.
                List<Object> indexes = new List<object>();
                indexes.Add( this.antenna );
                indexes.Add( this.streamIndex );
                return indexes.ToArray();
            }
        }

        void MultipleIndexedObject.SetIndex( int index, object value )
        {
            // Positions other than 0 and 1 are ignored silently.
            switch ( index )
            {
                case 0:
                    this.antenna = (UInt32)value;
                    break;
                case 1:
                    this.streamIndex = (UInt32)value;
                    break;
            }
        }

        Object MultipleIndexedObject.Value
        {
            get { return this.mimo_ChannelMatrix_Cartesian; }
            // Only a boxed afPtWLan_Complex_Cartesian_t1 is accepted. The guarded type throws.
            set { this.mimo_ChannelMatrix_Cartesian = (afPtWLan_Complex_Cartesian_t1)value; }
        }
        #endregion
    }
    #endregion
    #region Mimo_ChannelMatrix_Polar

    /// <summary>
    /// Multiple Container for the indexed structure
    /// </summary>
    [IndexedObjectType( new Type[] { typeof( UInt32 ), typeof( UInt32 ) }, typeof( afPtWLan_Complex_Polar_t ) )]
    public struct Mimo_ChannelMatrix_PolarIndexedObject : MultipleIndexedObject, IndexedObjectBase
    {
        #region Inner structures

        private UInt32 antenna;
        private UInt32 streamIndex;
        // In a default container the element has a null guard until its first member access.
        private afPtWLan_Complex_Polar_t mimo_ChannelMatrix_Polar;
        #endregion


        [Category( "Index" )]
        public UInt32 Antenna
        {
            get { return this.antenna; }
            set { this.antenna = value; }
        }


        [Category( "Index" )]
        public UInt32 StreamIndex
        {
            get { return this.streamIndex; }
            set { this.streamIndex = value; }
        }


        [Category( "Value" )]
        public afPtWLan_Complex_Polar_t Mimo_ChannelMatrix_Polar
        {
            // Returns a copy of the element. Replace the whole element to change it.
            get { return this.mimo_ChannelMatrix_Polar; }
            set { this.mimo_ChannelMatrix_Polar = value; }
        }


        /// <summary>
        /// Converts an indexed structure to a string
        /// </summary>
        /// <returns>A string built from the structure values</returns>
        /// <remarks>
        /// <para>The returned string is formatted as follows:
        /// [<name>]<name>=<value>;[<name>=<value>;]...</para>
        /// <para>E.g. for this example indexed struct:
        /// struct MyStruct
        /// {
        ///    [IndexedObjectType(typeof(int), typeof(short))]
        ///    indstruct
        ///    {
        ///       int   Index; 
        ///       short Value;
        ///    }
        /// }
        /// </para>
        /// </remarks>
        public override String ToString()
        {
            return StructHelper.ConvertIndexedStructToString( this );
        }


        /// <summary>
        /// Parses the Mimo_ChannelMatrix_PolarIndexedObject from string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static new Mimo_ChannelMatrix_PolarIndexedObject Parse( String s )
        {
            // Passes a null default index to the helper.
            return Mimo_ChannelMatrix_PolarIndexedObject.Parse( s, null );
        }


        /// <summary>
        /// Parses the Mimo_ChannelMatrix_PolarIndexedObject from string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static new Mimo_ChannelMatrix_PolarIndexedObject Parse( String s, String defaultIndexValue )
        {
            // The new modifier hides the inherited Parse.
            return (Mimo_ChannelMatrix_PolarIndexedObject) StructHelper.ConvertStringToIndexedStruct( s, typeof( Mimo_ChannelMatrix_PolarIndexedObject ), defaultIndexValue );
        }


        #region IMultipleIndexedObject implementation
        Object[] MultipleIndexedObject.Indexes
        {
            get
            {
                // Returns a new array of boxed copies, so editing it changes nothing here.
                List<Object> indexes = new List<object>();
                indexes.Add( this.antenna );
                indexes.Add( this.streamIndex );
                return indexes.ToArray();
            }
        }

        void MultipleIndexedObject.SetIndex( int index, object value )
        {
            // Positions other than 0 and 1 fall through with no effect.
            switch ( index )
            {
                case 0:
                    this.antenna = (UInt32)value;
                    break;
                case 1:
                    this.streamIndex = (UInt32)value;
                    break;
            }
        }

        Object MultipleIndexedObject.Value
        {
            get { return this.mimo_ChannelMatrix_Polar; }
            // Only a boxed afPtWLan_Complex_Polar_t is accepted. The _t1 variant throws.
            set { this.mimo_ChannelMatrix_Polar = (afPtWLan_Complex_Polar_t)value; }
        }
        #endregion
    }
    #endregion
    #region Mimo_ChannelMatrix_Polar

    /// <summary>
    /// Multiple Container for the indexed structure
    /// </summary>
    [IndexedObjectType( new Type[] { typeof( UInt32 ), typeof( UInt32 ) }, typeof( afPtWLan_Complex_Polar_t1 ) )]
    public struct Mimo_ChannelMatrix_PolarIndexedObject1 : MultipleIndexedObject, IndexedObjectBase
    {
        #region Inner structures

        private UInt32 antenna;
        private UInt32 streamIndex;
        private afPtWLan_Complex_Polar_t1 mimo_ChannelMatrix_Polar;
        #endregion


        [Category( "Index" )]
        public UInt32 Antenna
        {
            get { return this.antenna; }
            set { this.antenna = value; }
        }


        [Category( "Index" )]
        public UInt32 StreamIndex
        {
            get { return this.streamIndex; }
            set { this.streamIndex = value; }
        }


        [Category( "Value" )]
        public afPtWLan_Complex_Polar_t1 Mimo_ChannelMatrix_Polar
        {
            // Returns a copy. Assign a whole element to change it.
            get { return this.mimo_ChannelMatrix_Polar; }
            set { this.mimo_ChannelMatrix_Polar = value; }
        }


        /// <summary>
        /// Converts an indexed structure to a string
        /// </summary>
        /// <returns>A string built from the structure values</returns>
        /// <remarks>
        /// <para>The returned string is formatted as follows:
        /// [<name>]<name>=<value>;[<name>=<value>;]...</para>
        /// <para>E.g. for this example indexed struct:
        /// struct MyStruct
        /// {
        ///    [IndexedObjectType(typeof(int), typeof(short))]
        ///    indstruct
        ///    {
        ///       int   Index; 
        ///       short Value;
        ///    }
        /// }
        /// </para>
        /// </remarks>
        public override String ToString()
        {
            return StructHelper.ConvertIndexedStructToString( this );
        }


        /// <summary>
        /// Parses the Mimo_ChannelMatrix_PolarIndexedObject1 from string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static new Mimo_ChannelMatrix_PolarIndexedObject1 Parse( String s )
        {
            // Passes a null default index to the helper.
            return Mimo_ChannelMatrix_PolarIndexedObject1.Parse( s, null );
        }


        /// <summary>
        /// Parses the Mimo_ChannelMatrix_PolarIndexedObject1 from string.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static new Mimo_ChannelMatrix_PolarIndexedObject1 Parse( String s, String defaultIndexValue )
        {
            // The new modifier hides the inherited Parse.
            return (Mimo_ChannelMatrix_PolarIndexedObject1) StructHelper.ConvertStringToIndexedStruct( s, typeof( Mimo_ChannelMatrix_PolarIndexedObject1 ), defaultIndexValue );
        }


        #region IMultipleIndexedObject implementation
        Object[] MultipleIndexedObject.Indexes
        {
            get
            {
                // Returns a new array of boxed copies, in the order Antenna then StreamIndex.
                List<Object> indexes = new List<object>();
                indexes.Add( this.antenna );
                indexes.Add( this.streamIndex );
                return indexes.ToArray();
            }
        }

        void MultipleIndexedObject.SetIndex( int index, object value )
        {
            // Positions other than 0 and 1 are ignored silently.
            switch ( index )
            {
                case 0:
                    this.antenna = (UInt32)value;
                    break;
                case 1:
                    this.streamIndex = (UInt32)value;
                    break;
            }
        }

        Object MultipleIndexedObject.Value
        {
            get { return this.mimo_ChannelMatrix_Polar; }
            // Only a boxed afPtWLan_Complex_Polar_t1 is accepted. The guarded type throws.
            set { this.mimo_ChannelMatrix_Polar = (afPtWLan_Complex_Polar_t1)value; }
        }
        #endregion
    }
    #endregion
}
