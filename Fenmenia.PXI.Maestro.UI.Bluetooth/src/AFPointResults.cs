/*
 * Holds Bluetooth result records shown in a property grid: two structs that pair a measurement
 * stage with a detected bit pattern, and two traces indexed by packet. The attribute pairs let the
 * grid expand each struct and edit it with ObjectEditor, and text goes to and from StructHelper.
 * The second bit-pattern struct runs EnsureInitDone before every access, so an instance made
 * without its bool constructor gets its defaults on first use. The trace structs expose packet as
 * the IndexedTrace index.
 */
using System;
using System.ComponentModel;
using Fenmenia.PXI.Maestro.UI.Common;

namespace Fenmenia.PXI.Maestro.UI.Bluetooth
{
	#region afPtBluetooth_DetectedBitPattern_t1 struct

	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Editor (typeof(ObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public struct afPtBluetooth_DetectedBitPattern_t1 : ICloneable
	{
		#region Fields

		/// <summary>
		/// Zero for both enums is afPtBluetooth_msUndefined and afPtBluetooth_bpUnknown, so
		/// default(afPtBluetooth_DetectedBitPattern_t1) already reads as an undefined stage with an
		/// unknown pattern.
		/// </summary>
		private afPtBluetooth_MeasurementStage_t stage;
		private afPtBluetooth_BitPattern_t bitPattern;

		#endregion

		#region Properties

		[DisplayName("Measurement Stage")]
		[Category("Detected Bit Pattern Results")]
		public afPtBluetooth_MeasurementStage_t Stage
		{
			get { return stage; }
			set { stage = value; }
		}

		[Category("Detected Bit Pattern Results")]
		[DisplayName("Bit Pattern")]
		public afPtBluetooth_BitPattern_t BitPattern
		{
			get { return bitPattern; }
			set { bitPattern = value; }
		}

		#endregion

		#region Overrides

		/// <summary>
		/// String representation of this struct instance
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return StructHelper.ConvertStructToString(this);
		}

		#endregion

		#region Parsing

		public static afPtBluetooth_DetectedBitPattern_t1 Parse(string s)
		{
			// The cast unboxes the object the converter returns; a null result throws
			// NullReferenceException and a boxed value of another type throws
			// InvalidCastException.
			afPtBluetooth_DetectedBitPattern_t1 t = (afPtBluetooth_DetectedBitPattern_t1)StructHelper.ConvertStringToStruct(s, typeof(afPtBluetooth_DetectedBitPattern_t1));
			return t;
		}

		#endregion

		#region ICloneable Members

		object ICloneable.Clone()
		{
			// MemberwiseClone boxes a copy of this value; both fields are enums, so the clone
			// shares no state with the source.
			return this.MemberwiseClone();
		}

		#endregion
	}

	#endregion

	#region afPtBluetooth_DetectedBitPattern_t struct

	[Editor (typeof(ObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public struct afPtBluetooth_DetectedBitPattern_t : ICloneable
	{
		#region Members

		/// <summary>
		/// Helper member that ensures that setting
		/// default values is only done when
		/// the struct is initialised
		/// </summary>
		[NonSerialized()]
		private object initGuard;

		private afPtBluetooth_MeasurementStage_t stage;
		private afPtBluetooth_BitPattern_t bitPattern;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor so we can initialise the struct with default values
		/// </summary>
		/// <param name="ignored"></param>
		public afPtBluetooth_DetectedBitPattern_t(bool ignored)
		{
			stage = afPtBluetooth_MeasurementStage_t.afPtBluetooth_msUndefined;
			bitPattern = afPtBluetooth_BitPattern_t.afPtBluetooth_bpUnknown;
			// A non-null initGuard marks the instance as initialised, so later EnsureInitDone
			// calls leave stage and bitPattern untouched.
			initGuard = new object();
		}

		/// <summary>
		/// Initialise default values for any fields added without updating
		/// constructor and parse etc and serialization won't crash
		/// </summary>
		/// <param name="obj"></param>
		private static void EnsureInitDone(ref afPtBluetooth_DetectedBitPattern_t obj)
		{
			// initGuard is null for default(...), for elements of a new array and for any instance
			// built without the bool constructor, because struct fields start zeroed; the field is
			// also NonSerialized, so a deserialized copy arrives with it null.
			if (obj.initGuard == null)
			{
				obj.stage = afPtBluetooth_MeasurementStage_t.afPtBluetooth_msUndefined;
				obj.bitPattern = afPtBluetooth_BitPattern_t.afPtBluetooth_bpUnknown;
				obj.initGuard = new object();
			}
		}

		#endregion

		#region Properties

		[DisplayName("Measurement Stage")]
		[Category("Detected Bit Pattern Results")]
		public afPtBluetooth_MeasurementStage_t Stage
		{
			// Passing ref this lets the guard write into the instance the property is read
			// through, so even a get can change the struct the first time.
			get
			{
				//  Deserialization by pass problem guard
				EnsureInitDone(ref this);

				return stage;
			}
			set
			{
				//  Deserialization by pass problem guard
				EnsureInitDone(ref this);

				stage = value;
			}
		}

		[DisplayName("Bit Pattern")]
		[Category("Detected Bit Pattern Results")]
		public afPtBluetooth_BitPattern_t BitPattern
		{
			get
			{
				//  Deserialization by pass problem guard
				EnsureInitDone(ref this);

				return bitPattern;
			}
			set
			{
				//  Deserialization by pass problem guard
				EnsureInitDone(ref this);

				bitPattern = value;
			}
		}

		#endregion

		/// <summary>
		/// Clearing initGuard forces EnsureInitDone to rewrite both fields, returning Stage to
		/// Undefined and BitPattern to Unknown.
		/// </summary>
		public void Reset()
		{
			//  Need to reinitialize it for the reset
			this.initGuard = null;
			EnsureInitDone(ref this);
		}
		#region Overrides

		/// <summary>
		/// String representation of this struct instance
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			//  Deserialization by pass problem guard
			EnsureInitDone(ref this);

			return StructHelper.ConvertStructToString(this);
		}

		#endregion

		#region Parsing

		public static afPtBluetooth_DetectedBitPattern_t Parse(string s)
		{
			// EnsureInitDone afterwards writes the defaults only when the returned value still has
			// a null initGuard.
			afPtBluetooth_DetectedBitPattern_t t = (afPtBluetooth_DetectedBitPattern_t)StructHelper.ConvertStringToStruct(s, typeof(afPtBluetooth_DetectedBitPattern_t));

			//  Deserialization by pass problem guard
			EnsureInitDone(ref t);

			return t;
		}

		#endregion

		#region ICloneable Members

		object ICloneable.Clone()
		{
			//  Deserialization by pass problem guard
			EnsureInitDone(ref this);

			// EnsureInitDone runs first, so the copy carries the same guard reference and is not
			// reset to defaults when it is next used.
			return this.MemberwiseClone();
		}

		#endregion
	}

	#endregion

	#region Edr_ConstellationIndexedTrace struct

	/// <summary>
	/// Stores one packet number with X and Y arrays; the arrays are held by reference, so copying
	/// the struct or assigning an array shares it rather than duplicating it.
	/// </summary>
	public struct Edr_ConstellationIndexedTrace : IndexedTrace
	{
		#region Fields

		private uint packet;
		private double[] xAxis;
		private double[] yAxis;

		#endregion

		#region Properties

		[Category("Index")]
		public uint Packet
		{
			get { return packet; }
			set { packet = value; }
		}

		[Category("Value")]
		public double[] XAxis
		{
			get { return xAxis; }
			set { xAxis = value; }
		}

		[Category("Value")]
		public double[] YAxis
		{
			get { return yAxis; }
			set { yAxis = value; }
		}

		#endregion

		#region Overrides

		public override string ToString()
		{
			return StructHelper.ConvertIndexedTraceToString(this);
		}

		#endregion

		#region IndexedTrace Members

		object IndexedTrace.Index
		{
			get
			{
				return packet;
			}
			set
			{
				// (uint)value unboxes, so only a boxed uint is accepted; a boxed int throws
				// InvalidCastException and null throws NullReferenceException.
				packet = (uint)value;
			}
		}

		/// <summary>
		/// The explicit interface members read and write the same fields as the public properties,
		/// so both views always agree.
		/// </summary>
		double[] IndexedTrace.XAxis
		{
			get
			{
				return xAxis;
			}
			set
			{
				xAxis = value;
			}
		}

		double[] IndexedTrace.YAxis
		{
			get
			{
				return yAxis;
			}
			set
			{
				yAxis = value;
			}
		}

		#endregion
	}

	#endregion

	#region Edr_IdealConstellationIndexedTrace struct

	/// <summary>
	/// Same layout and behaviour as Edr_ConstellationIndexedTrace, with ToString also formatted by
	/// ConvertIndexedTraceToString.
	/// </summary>
	public struct Edr_IdealConstellationIndexedTrace : IndexedTrace
	{
		#region Fields

		private uint packet;
		private double[] xAxis;
		private double[] yAxis;

		#endregion

		#region Properties

		[Category("Index")]
		public uint Packet
		{
			get { return packet; }
			set { packet = value; }
		}

		[Category("Value")]
		public double[] XAxis
		{
			get { return xAxis; }
			set { xAxis = value; }
		}

		[Category("Value")]
		public double[] YAxis
		{
			get { return yAxis; }
			set { yAxis = value; }
		}

		#endregion

		#region Overrides

		public override string ToString()
		{
			return StructHelper.ConvertIndexedTraceToString(this);
		}

		#endregion

		#region IndexedTrace Members

		object IndexedTrace.Index
		{
			get
			{
				return packet;
			}
			set
			{
				// Same unboxing rule: the index must be a boxed uint or the assignment throws.
				packet = (uint)value;
			}
		}

		double[] IndexedTrace.XAxis
		{
			get
			{
				return xAxis;
			}
			set
			{
				xAxis = value;
			}
		}

		double[] IndexedTrace.YAxis
		{
			get
			{
				return yAxis;
			}
			set
			{
				yAxis = value;
			}
		}

		#endregion
	}

	#endregion
}
