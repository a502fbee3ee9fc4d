/*
 * Exercises the shared Maestro UI layer through the entry points a property grid would use:
 * converters and editors found through TypeDescriptor, UITypeEditor.EditValue with a service
 * provider, and the TypeConversion and StructHelper text routines. Nested types take the plug-in's
 * side (enums, Pair, PortGain) and the host's side. Context supplies the property descriptor and
 * instance. Host shows the real ObjectEditorControlForm, records its caption and heading, then
 * runs the user action. Press builds a Host that sets Gain and clicks OK or Cancel, so each editor
 * test checks both the returned object and what the form displayed.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Fenmenia.PXI.Maestro.UI.Common;
using Xunit;

namespace Fenmenia.PXI.Tests
{
	// Windows Forms under Mono is not safe to drive from two threads at once: the form tests share one collection.
	[Collection("Forms")]
	public class MaestroUICommonTests
	{
		// What a plug-in defines: an afPt enum, a cloneable struct and an indexed object (traces: MaestroUIPluginTests).
		[TypeConverter(typeof(MaestroEnumTypeConverter)), Prefix("afPt_ts")]
		public enum afPt_TestState_t { afPt_tsIdle = 0, afPt_tsBusy = 1, [UnsupportedMember] afPt_tsLegacy = 2 }

		/// <summary>
		/// Combined flags show as prefix-free names joined by ", " and parse back, as Live | Mean
		/// does with "Live, Mean".
		/// </summary>
		[Flags, Prefix("afPt_to")]
		public enum afPt_TraceOption_t { afPt_toNone = 0, afPt_toLive = 1, afPt_toMean = 2 }

		/// <summary>
		/// ObjectEditor edits a copy and needs ICloneable for that: the uncloneable Holder is
		/// refused, and after an OK edit the original keeps Gain 1.
		/// </summary>
		public struct Pair : ICloneable
		{
			private double gain;
			private afPt_DevicePortType_t port;
			public double Gain { get { return gain; } set { gain = value; } }
			public afPt_DevicePortType_t Port { get { return port; } set { port = value; } }
			public override string ToString() { return StructHelper.ConvertStructToString(this); }
			public static Pair Parse(string s) { return (Pair)StructHelper.ConvertStringToStruct(s, typeof(Pair)); }
			/// <summary>
			/// MemberwiseClone copies the boxed struct, so edits to the clone cannot reach the box
			/// the caller passed in.
			/// </summary>
			object ICloneable.Clone() { return MemberwiseClone(); }
		}

		/// <summary>
		/// Two indexes, a uint then a port type, and a double value; text puts the indexes before
		/// '=' separated by ':', as in "3:Rx=1.5".
		/// </summary>
		[IndexedObjectType(new[] { typeof(uint), typeof(afPt_DevicePortType_t) }, typeof(double))]
		public struct PortGain : MultipleIndexedObject
		{
			public uint Slot; public afPt_DevicePortType_t Port; public double Gain;
			public object[] Indexes { get { return new object[] { Slot, Port }; } }
			// Offset 0 sets Slot and every other offset sets Port; the unboxing casts need the
			// exact boxed type, so a boxed int slot throws InvalidCastException.
			public void SetIndex(int offset, object index) { if (offset == 0) Slot = (uint)index; else Port = (afPt_DevicePortType_t)index; }
			public object Value { get { return Gain; } set { Gain = (double)value; } }
			public override string ToString() { return StructHelper.ConvertIndexedStructToString(this); }
			// With a null defaultIndex, text without any index, such as "1.5", throws
			// ApplicationException.
			public static PortGain Parse(string s, string defaultIndex) { return (PortGain)StructHelper.ConvertStringToIndexedStruct(s, typeof(PortGain), defaultIndex); }
		}

		public class Holder
		{
			/// <summary>
			/// When the context points here, this name titles both the dialog caption and its
			/// heading label.
			/// </summary>
			[DisplayName("Pair Setting")] public Pair Setting { get; set; }
			/// <summary>
			/// Getter only: ObjectEditor refuses this read-only property, while ResultObjectEditor
			/// opens it.
			/// </summary>
			public Pair Fixed { get { return new Pair(); } }
		}

		class OnlyLarge : IEnumTextValidator
		{
			/// <summary>
			/// Keeps members at or above Kilo, leaving Kilo, Mega and Giga; the cast throws for any
			/// other enum type.
			/// </summary>
			public bool IsValidEnumMember(Enum m) { return (Multiplier)m >= Multiplier.Kilo; }
		}

		class Context : ITypeDescriptorContext
		{
			public Context(string property, object instance = null)
			{
				// A null name gives no property descriptor; an unknown name also gets null from
				// the collection indexer.
				PropertyDescriptor = property == null ? null : TypeDescriptor.GetProperties(typeof(Holder))[property];
				Instance = instance;
			}
			public PropertyDescriptor PropertyDescriptor { get; }
			public object Instance { get; }
			public IContainer Container => null;
			public void OnComponentChanged() { }
			public bool OnComponentChanging() => true;
			public object GetService(Type t) => null;
		}

		/// <summary>The host's editor service: shows the form for real and lets "the user" act once it is shown.</summary>
		class Host : IServiceProvider, IWindowsFormsEditorService
		{
			readonly Action<ObjectEditorControlForm> user;
			/// <summary>
			/// Stay null until a form is shown, which proves an editor threw before opening its
			/// dialog.
			/// </summary>
			public string Caption, Heading;
			public Host(Action<ObjectEditorControlForm> user) { this.user = user; }
			public object GetService(Type t) => t == typeof(IWindowsFormsEditorService) ? this : null;
			public void CloseDropDown() { }
			public void DropDownControl(Control control) { }
			public DialogResult ShowDialog(Form form)
			{
				var f = (ObjectEditorControlForm)form;
				// Subscribed before ShowDialog because Shown fires inside the modal loop; Single
				// throws unless the form has exactly one Label.
				f.Shown += (s, e) => { Caption = f.Text; Heading = f.Controls.OfType<Label>().Single().Text; user(f); };
				// The form is disposed once the modal loop ends; the result comes from whichever
				// button the user action clicked.
				using (f) return f.ShowDialog();
			}
		}

		static Host Press(DialogResult button, double gain)
		{
			return new Host(f =>
			{
				TypeDescriptor.GetProperties(f.Value)["Gain"].SetValue(f.Value, gain);
				(button == DialogResult.OK ? f.AcceptButton : f.CancelButton).PerformClick();
			});
		}

		/// <summary>
		/// OK returns a copy with Gain 7 and leaves the original at 1. Cancel returns the very same
		/// object, and with a null context the caption falls back to the type name.
		/// </summary>
		[Fact]
		public void ObjectEditorReturnsTheEditedCloneOnOkAndTheOriginalOnCancel()
		{
			object original = new Pair { Gain = 1 };
			var ok = Press(DialogResult.OK, 7);
			var edited = (Pair)new ObjectEditor().EditValue(new Context("Setting"), ok, original);
			Assert.Equal(7, edited.Gain);
			Assert.Equal(1, ((Pair)original).Gain);
			Assert.Equal("Pair Setting", ok.Caption);
			Assert.Equal("Pair Setting", ok.Heading);

			var cancel = Press(DialogResult.Cancel, 9);
			Assert.Same(original, new ObjectEditor().EditValue(null, cancel, original));
			Assert.Equal(1, ((Pair)original).Gain);
			Assert.Equal("Pair", cancel.Caption);
		}

		/// <summary>
		/// A null value, a read-only property and an uncloneable object each throw
		/// ApplicationException, and Caption staying null shows no form opened.
		/// </summary>
		[Fact]
		public void ObjectEditorIsModalAndRefusesNullReadOnlyAndUncloneableValues()
		{
			var editor = new ObjectEditor();
			var host = Press(DialogResult.OK, 2);
			Assert.Equal(System.Drawing.Design.UITypeEditorEditStyle.Modal, editor.GetEditStyle(null));
			Assert.Throws<ApplicationException>(() => editor.EditValue(null, host, null));
			Assert.Throws<ApplicationException>(() => editor.EditValue(new Context("Fixed"), host, new Pair()));
			Assert.Throws<ApplicationException>(() => editor.EditValue(null, host, new Holder()));
			Assert.Null(host.Caption);
		}

		/// <summary>
		/// The result editor opens a read-only property, returns the same object, shows a fixed
		/// caption and uses the type name plus "Result" as heading.
		/// </summary>
		[Fact]
		public void ResultObjectEditorShowsReadOnlyResultsUnderItsOwnHeading()
		{
			var host = Press(DialogResult.Cancel, 3);
			object result = new Pair { Gain = 4 };
			Assert.Same(result, new ResultObjectEditor().EditValue(new Context("Fixed"), host, result));
			Assert.Equal("Result Viewer", host.Caption);
			Assert.Equal("Pair Result", host.Heading);
		}

		/// <summary>
		/// Names print without their prefix, and both short and full names parse; UnsupportedMember
		/// members are left out of the standard values and fail to parse.
		/// </summary>
		[Fact]
		public void MaestroEnumsShowWithoutPrefixAndListOnlySupportedMembers()
		{
			var converter = TypeDescriptor.GetConverter(typeof(afPt_TestState_t));
			Assert.IsType<MaestroEnumTypeConverter>(converter);
			Assert.Equal("Busy", converter.ConvertToString(afPt_TestState_t.afPt_tsBusy));
			Assert.Equal(afPt_TestState_t.afPt_tsBusy, converter.ConvertFromString("Busy"));
			Assert.Equal(afPt_TestState_t.afPt_tsIdle, converter.ConvertFromString("afPt_tsIdle"));
			Assert.Equal(new object[] { afPt_TestState_t.afPt_tsIdle, afPt_TestState_t.afPt_tsBusy },
				converter.GetStandardValues(null).Cast<object>());
			Assert.Throws<ApplicationException>(() => converter.ConvertFromString("Legacy"));
		}

		/// <summary>
		/// Multiplier prints its text ("µ", "k") and also parses member names; all 7 members are
		/// listed without an Instance, only three with OnlyLarge.
		/// </summary>
		[Fact]
		public void EnumTextEnumsShowTheirTextAndListWhatTheValidatorAccepts()
		{
			var converter = TypeDescriptor.GetConverter(typeof(Multiplier));
			Assert.Equal("µ", converter.ConvertToString(Multiplier.Micro));
			Assert.Equal(Multiplier.Kilo, converter.ConvertFromString("k"));
			Assert.Equal(Multiplier.Giga, converter.ConvertFromString("Giga"));
			Assert.Equal(7, converter.GetStandardValues(new Context(null)).Count);
			Assert.Equal(new object[] { Multiplier.Kilo, Multiplier.Mega, Multiplier.Giga },
				converter.GetStandardValues(new Context(null, new OnlyLarge())).Cast<object>());
		}

		[Fact]
		public void TypeConversionReadsAndWritesTheUIText()
		{
			Assert.Equal(new[] { 1.5, -2.0 }, TypeConversion.ConvertStringToType("1.5, -2", typeof(double[])));
			// Blank text gives an empty array rather than an error.
			Assert.Empty((int[])TypeConversion.ConvertStringToType("  ", typeof(int[])));
			Assert.Equal(42, TypeConversion.ConvertStringToType("42", typeof(int)));
			Assert.Equal(AFBOOL.@true, TypeConversion.ConvertStringToType("AF_TRUE", typeof(AFBOOL)));
			// "Rx" parses only as display text; the plain routine needs the full member name and
			// throws ArgumentException.
			Assert.Equal(afPt_DevicePortType_t.afPt_dptRx, TypeConversion.ConvertDisplayStringToType("Rx", typeof(afPt_DevicePortType_t)));
			Assert.Throws<ArgumentException>(() => TypeConversion.ConvertStringToType("Rx", typeof(afPt_DevicePortType_t)));
			var pair = (Pair)TypeConversion.ConvertStringToType("{gain=2.5, port=afPt_dptTx}", typeof(Pair));
			Assert.Equal(2.5, pair.Gain);
			Assert.Equal(afPt_DevicePortType_t.afPt_dptTx, pair.Port);

			Assert.Equal("Tx, Duplex", TypeConversion.ConvertTypeToDisplayString(new[] { afPt_DevicePortType_t.afPt_dptTx, afPt_DevicePortType_t.afPt_dptDuplex }));
			Assert.Equal("Live, Mean", TypeConversion.ConvertTypeToDisplayString(afPt_TraceOption_t.afPt_toLive | afPt_TraceOption_t.afPt_toMean));
			Assert.Equal(afPt_TraceOption_t.afPt_toLive | afPt_TraceOption_t.afPt_toMean, TypeConversion.ConvertDisplayStringToType("Live, Mean", typeof(afPt_TraceOption_t)));
			// Six significant digits: 1234567 rounds to 1.23457E+06.
			Assert.Equal("1.23457E+06", TypeConversion.ConvertTypeToDisplayString(1234567.0));
			Assert.Equal("Length 2: {0, 1.5}, {1, 2}", TypeConversion.ConvertTraceToDisplayString(new[] { 0.0, 1 }, new[] { 1.5, 2 }));
			// 1 day, 5 s and 5 ms keeps the zero hour and minute fields between non-zero ones.
			Assert.Equal("1d, 0h, 0m, 5.005s", TypeConversion.FormatTimeSpan(new TimeSpan(1, 0, 0, 5, 5)));
			// With false, 2 min 3.4 s prints without the zero day and hour fields or the 400 ms.
			Assert.Equal("2m, 3s", TypeConversion.FormatTimeSpan(new TimeSpan(0, 0, 2, 3, 400), false));
		}

		[Fact]
		public void StructsAndIndexedObjectsRoundTripThroughTheirText()
		{
			var pair = new Pair { Gain = 0.5, Port = afPt_DevicePortType_t.afPt_dptTx };
			Assert.Equal("{gain=0.5, port=afPt_dptTx}", pair.ToString());
			Assert.Equal(pair, Pair.Parse(pair.ToString()));

			// "3:Rx=1.5" gives indexes 3u and afPt_dptRx, value 1.5, and prints back unchanged.
			var gain = PortGain.Parse("3:Rx=1.5", null);
			Assert.Equal(new object[] { 3u, afPt_DevicePortType_t.afPt_dptRx }, IndexedObjectHelper.GetIndexes(gain));
			Assert.Equal(1.5, IndexedObjectHelper.GetValue(gain));
			Assert.Equal("3:Rx=1.5", gain.ToString());
			Assert.Equal(typeof(afPt_DevicePortType_t), IndexedObjectTypeAttribute.GetIndexType(typeof(PortGain), 1));
			Assert.Equal(typeof(double), IndexedObjectTypeAttribute.GetValueType(typeof(PortGain)));
			Assert.Throws<ApplicationException>(() => PortGain.Parse("1.5", null));

			// In an array, an item without an index takes its position as the first index.
			var gains = (PortGain[])TypeConversion.ConvertStringToType("2.5, 1:Tx=4", typeof(PortGain[]));
			// The first item gets Slot 0 from its position, while the indexed item keeps its own 1
			// and Tx.
			Assert.Equal("0:Duplex=2.5", gains[0].ToString());
			Assert.Equal("1:Tx=4", gains[1].ToString());
		}

		class FileProvider : TestPlanStructureProvider
		{
			public FileProvider(string file) : base(file) { }
			public override string Name => "File";
			public override Version MinGUIVersion => new Version(1, 0);
		}

		[Fact]
		public void TestPlanProviderFindsAFileDefinitionOrNothing()
		{
			// GetTempFileName creates the file, so the provider sees an existing path; finally
			// deletes it even when an assert fails.
			string file = Path.GetTempFileName();
			try
			{
				var provider = new FileProvider(file);
				// An existing file becomes the extension definition with no embedded one; a
				// missing path yields null.
				Assert.Equal(file, provider.ExtensionTestPlanDefinitionFilename);
				Assert.Null(provider.EmbeddedTestPlanDefinition);
				Assert.Null(new FileProvider("NoSuchTestPlanStructure.xml").ExtensionTestPlanDefinitionFilename);
			}
			finally { File.Delete(file); }
		}
	}
}
