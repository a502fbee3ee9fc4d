/*
 * Checks the four plug-ins through host-facing surfaces. Each TestPlanProvider must report a name,
 * a minimum GUI version and an embedded XML definition whose Measurement ids match its measurement
 * enum. Enum converters and the aliases TypeConversion accepts are covered, along with struct text
 * and editing, and indexed objects and traces in text. SetAndOk answers ShowDialog by editing the
 * form's value without running the form. Edit<T> finds the editor registered for T through
 * TypeDescriptor, asserts it is ObjectEditor and runs it with SetAndOk, so one call turns a value
 * into its edited copy.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Xml.Linq;
using Fenmenia.PXI.Maestro.UI.Bluetooth;
using Fenmenia.PXI.Maestro.UI.Common;
using Fenmenia.PXI.Maestro.UI.LteUplink;
using Fenmenia.PXI.Maestro.UI.Meas;
using Fenmenia.PXI.Maestro.UI.UmtsDownlink;
using Fenmenia.PXI.Maestro.UI.WLan;
using Xunit;

namespace Fenmenia.PXI.Tests
{
	/// <summary>The four Maestro UI plug-ins (Bluetooth, UmtsDownlink, WLan, LteUplink) as the host uses them.</summary>
	[Collection("Forms")]
	public class MaestroUIPluginTests
	{
		[Fact]
		public void ProvidersHandTheHostTheirNameVersionAndEmbeddedDefinition()
		{
			// Each row pairs a provider with its expected name, minimum GUI version and
			// measurement id enum.
			var plugins = new (TestPlanStructureProvider provider, string name, string version, Type measId)[]
			{
				(new Fenmenia.PXI.Maestro.UI.Bluetooth.TestPlanProvider(), "Bluetooth", "2.4.7.0", typeof(afPtBluetooth_MeasId_t)),
				(new Fenmenia.PXI.Maestro.UI.UmtsDownlink.TestPlanProvider(), "UmtsDownlink", "1.0.0.0", typeof(afPtUmtsDownlink_MeasId_t)),
				(new Fenmenia.PXI.Maestro.UI.WLan.TestPlanProvider(), "WLan", "1.0.0.0", typeof(afPtWLan_MeasId_t)),
				(new Fenmenia.PXI.Maestro.UI.LteUplink.TestPlanProvider(), "LteUplink", "1.0.0.0", typeof(afPtLteUplink_MeasId_t)),
			};
			foreach (var p in plugins)
			{
				Assert.Equal(p.name, p.provider.Name);
				Assert.Equal(new Version(p.version), p.provider.MinGUIVersion);
				XElement root;
				// The using disposes the stream once the XML root is loaded.
				using (var stream = p.provider.EmbeddedTestPlanDefinition)
					root = XDocument.Load(stream).Root;
				Assert.Equal(p.name, (string)root.Attribute("Name"));
				// Enum names with negative values are left out; both sides are sorted, so XML
				// order is free, but the sequences must match exactly, duplicates and counts
				// included.
				var measurements = Enum.GetNames(p.measId).Where(m => Convert.ToInt32(Enum.Parse(p.measId, m)) >= 0).OrderBy(m => m);
				Assert.Equal(measurements, root.Elements("Measurement").Select(m => (string)m.Attribute("Id")).OrderBy(m => m));
			}
		}

		[Fact]
		public void EnumsShowWithoutPrefixLoadDeprecatedNamesAndHideUnsupportedMembers()
		{
			// Short names print and parse; only three members are offered as standard values, the
			// others are hidden.
			var bandwidth = TypeDescriptor.GetConverter(typeof(afPtLteUplink_Bandwidth_t));
			Assert.Equal("10MHz", bandwidth.ConvertToString(afPtLteUplink_Bandwidth_t.afPtLteUplink_bw10MHz));
			Assert.Equal(afPtLteUplink_Bandwidth_t.afPtLteUplink_bw20MHz, bandwidth.ConvertFromString("20MHz"));
			Assert.Equal(new object[] { afPtLteUplink_Bandwidth_t.afPtLteUplink_bw5MHz, afPtLteUplink_Bandwidth_t.afPtLteUplink_bw10MHz, afPtLteUplink_Bandwidth_t.afPtLteUplink_bw20MHz },
				bandwidth.GetStandardValues(null).Cast<object>());
			// Only Qpsk and 64Qam are offered for modulation.
			Assert.Equal(new object[] { afPtLteUplink_ModulationType_t.afPtLteUplink_mtQpsk, afPtLteUplink_ModulationType_t.afPtLteUplink_mt64Qam },
				TypeDescriptor.GetConverter(typeof(afPtLteUplink_ModulationType_t)).GetStandardValues(null).Cast<object>());

			var passFail = TypeDescriptor.GetConverter(typeof(afPtMeas_PassFailResult_t));
			Assert.Equal("NotAvailable", passFail.ConvertToString(afPtMeas_PassFailResult_t.afPtMeas_pfrNotAvailable));
			// "Fail" parses to the value -1.
			Assert.Equal(-1, (int)passFail.ConvertFromString("Fail"));
			// A short name may start with a digit, as "2DH5" does.
			Assert.Equal(afPtBluetooth_PacketType_t.afPtBluetooth_pt2DH5, TypeDescriptor.GetConverter(typeof(afPtBluetooth_PacketType_t)).ConvertFromString("2DH5"));

			// Deprecated names under other prefixes map to current members: LteFdd names to
			// LteUplink, smtStandard to smtAuto, a Meas trigger port to the UmtsDownlink one.
			Assert.Equal(afPtLteUplink_Bandwidth_t.afPtLteUplink_bw5MHz, TypeConversion.ConvertStringToType("afPtLteFdd_bw5MHz", typeof(afPtLteUplink_Bandwidth_t)));
			Assert.Equal(afPtLteUplink_SpectrumFlatnessRange_t.afPtLteUplink_sfrRange21, TypeConversion.ConvertStringToType("afPtLteFdd_sfrRange21", typeof(afPtLteUplink_SpectrumFlatnessRange_t)));
			Assert.Equal(afPtWLan_SpectrumMaskType_t.afPtWLan_smtAuto, TypeConversion.ConvertStringToType("afPtWLan_smtStandard", typeof(afPtWLan_SpectrumMaskType_t)));
			Assert.Equal(afPtUmtsDownlink_RxTriggerPort_t.afPtUmtsDownlink_rtpPFI0, TypeConversion.ConvertStringToType("afPtMeas_tpPFI0", typeof(afPtUmtsDownlink_RxTriggerPort_t)));
			// A deprecated-style name with no mapped member throws ApplicationException.
			Assert.Throws<ApplicationException>(() => TypeConversion.ConvertStringToType("afPtLteFdd_bw3MHz", typeof(afPtLteUplink_Bandwidth_t)));
		}

		/// <summary>An editor service that plays the user: sets one property of the shown value and presses OK.</summary>
		class SetAndOk : IServiceProvider, IWindowsFormsEditorService
		{
			readonly string property; readonly object value;
			public SetAndOk(string property, object value) { this.property = property; this.value = value; }
			public object GetService(Type t) { return t == typeof(IWindowsFormsEditorService) ? this : null; }
			public void CloseDropDown() { }
			public void DropDownControl(Control control) { }
			/// <summary>
			/// Answered without showing the form, so the test needs no message loop or user.
			/// </summary>
			public DialogResult ShowDialog(Form form)
			{
				// The property is set on the form's value, which is why the caller's original
				// keeps its old value after Edit.
				object shown = ((ObjectEditorControlForm)form).Value;
				TypeDescriptor.GetProperties(shown)[property].SetValue(shown, value);
				form.Dispose();
				return DialogResult.OK;
			}
		}

		static T Edit<T>(T value, string property, object newValue)
		{
			// Looks up the editor declared for T; the assertion fails if a plug-in type is not
			// edited by ObjectEditor.
			var editor = (UITypeEditor)TypeDescriptor.GetEditor(typeof(T), typeof(UITypeEditor));
			Assert.IsType<ObjectEditor>(editor);
			return (T)editor.EditValue(null, new SetAndOk(property, newValue), value);
		}

		/// <summary>
		/// Each plug-in struct prints as braced lowercase fields, parses back and edits into a
		/// copy: pattern keeps stage Rx and aclr keeps 5E6 afterwards.
		/// </summary>
		[Fact]
		public void StructsGoToTextAndBackAndOpenInTheObjectEditor()
		{
			var pattern = new afPtBluetooth_DetectedBitPattern_t(true) { Stage = afPtBluetooth_MeasurementStage_t.afPtBluetooth_msRx, BitPattern = afPtBluetooth_BitPattern_t.afPtBluetooth_bpPRBS9 };
			Assert.Equal("{stage=afPtBluetooth_msRx, bitPattern=afPtBluetooth_bpPRBS9}", pattern.ToString());
			Assert.Equal(afPtBluetooth_BitPattern_t.afPtBluetooth_bpPRBS9, afPtBluetooth_DetectedBitPattern_t.Parse(pattern.ToString()).BitPattern);
			Assert.Equal(afPtBluetooth_MeasurementStage_t.afPtBluetooth_msTx, Edit(pattern, "Stage", afPtBluetooth_MeasurementStage_t.afPtBluetooth_msTx).Stage);
			Assert.Equal(afPtBluetooth_MeasurementStage_t.afPtBluetooth_msRx, pattern.Stage);

			// Exponent text parses and prints back as plain digits: 2.1E9 as 2100000000.
			var point = (afPtUmtsDownlink_SpectrumMaskPoint_t)TypeConversion.ConvertStringToType("{frequencyHz=2.1E9, leveldBm=-30.5, measBandwidthHz=30000}", typeof(afPtUmtsDownlink_SpectrumMaskPoint_t));
			Assert.Equal(-30.5f, point.LeveldBm);
			Assert.Equal("{frequencyHz=2100000000, leveldBm=-30.5, measBandwidthHz=30000}", point.ToString());
			Assert.Equal(-20f, Edit(point, "LeveldBm", -20f).LeveldBm);

			var polar = afPtWLan_Complex_Polar_t.Parse("{magnitude=0.25, angle=90}");
			Assert.Equal("{magnitude=0.25, angle=90}", polar.ToString());
			Assert.Equal(0.5f, Edit(polar, "Magnitude", 0.5f).Magnitude);
			// A default struct prints zero for every field.
			Assert.Equal("{magnitude=0, angle=0}", default(afPtWLan_Complex_Polar_t).ToString());

			// 5E6 and 1.95E9 print as 5000000 and 1950000000, while 0.22 is unchanged.
			var aclr = afPtLteUplink_AclrConfig_t.Parse("{bandwidth=5E6, frequency=1.95E9, alpha=0.22}");
			Assert.Equal("{bandwidth=5000000, frequency=1950000000, alpha=0.22}", aclr.ToString());
			Assert.Equal(1.0e7, Edit(aclr, "Bandwidth", 1.0e7).Bandwidth);
			Assert.Equal(5.0e6, aclr.Bandwidth);
		}

		[Fact]
		public void IndexedObjectsAndTracesRoundTripThroughIndexedText()
		{
			// One index and an AFBOOL value: "2=true" gives index 2u and @true and prints back the
			// same.
			var state = AntennaTxMeasStateIndexedObject.Parse("2=true");
			Assert.Equal(new object[] { 2u }, IndexedObjectHelper.GetIndexes(state));
			Assert.Equal(AFBOOL.@true, IndexedObjectHelper.GetValue(state));
			Assert.Equal("2=true", state.ToString());
			// Items without an index take their position: "true, false" becomes 0=true and
			// 1=false.
			var states = (AntennaTxMeasStateIndexedObject[])TypeConversion.ConvertStringToType("true, false", typeof(AntennaTxMeasStateIndexedObject[]));
			Assert.Equal(new[] { "0=true", "1=false" }, states.Select(s => s.ToString()));

			// Two ':'-separated indexes and a struct value in braces.
			var matrix = Mimo_ChannelMatrix_CartesianIndexedObject.Parse("1:2={real=0.5, imag=-1}");
			Assert.Equal(new object[] { 1u, 2u }, IndexedObjectHelper.GetIndexes(matrix));
			Assert.Equal(-1f, matrix.Mimo_ChannelMatrix_Cartesian.Imag);
			Assert.Equal("1:2={real=0.5, imag=-1}", matrix.ToString());
			IndexedObjectBase boxed = matrix;
			// Offset 1 is the second index: 1:2 becomes 1:3 while the value stays.
			IndexedObjectHelper.SetIndex(boxed, 1, 3u);
			Assert.Equal("1:3={real=0.5, imag=-1}", boxed.ToString());

			// The index is an enum short name; everything after '=' is a comma-separated array of
			// pass/fail names.
			var passFail = SpectrumFlatness_Range_PassFailIndexedObject.Parse("Range12=Pass, Fail, NotAvailable");
			Assert.Equal(afPtLteUplink_SpectrumFlatnessRange_t.afPtLteUplink_sfrRange12, passFail.Range);
			Assert.Equal(new[] { afPtMeas_PassFailResult_t.afPtMeas_pfrPass, afPtMeas_PassFailResult_t.afPtMeas_pfrFail, afPtMeas_PassFailResult_t.afPtMeas_pfrNotAvailable },
				passFail.SpectrumFlatness_Range_PassFail);
			Assert.Equal("Range12=Pass, Fail, NotAvailable", passFail.ToString());
			Assert.Equal(typeof(afPtMeas_PassFailResult_t[]), IndexedObjectTypeAttribute.GetValueType(typeof(SpectrumFlatness_Range_PassFailIndexedObject)));

			// Offset 0 sets StreamIndex, SetValue takes x then y, and the text is the index, '=',
			// then the trace form ConvertTraceToDisplayString produces.
			IndexedTraceBase trace = new Stream_EvmVsCarrierIndexedTrace();
			IndexedTraceHelper.SetIndex(trace, 0, 3u);
			IndexedTraceHelper.SetValue(trace, new[] { -26.0, 26 }, new[] { -35.5, -34 });
			Assert.Equal(new object[] { 3u }, IndexedTraceHelper.GetIndexes(trace));
			Assert.Equal(3u, ((Stream_EvmVsCarrierIndexedTrace)trace).StreamIndex);
			Assert.Equal(new[] { -26.0, 26 }, IndexedTraceHelper.GetXAxis(trace));
			Assert.Equal("3=Length 2: {-26, -35.5}, {26, -34}", trace.ToString());
		}
	}
}
